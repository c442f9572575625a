using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Plugin.InAppBilling;
using Plugin.InAppBilling.Abstractions;

namespace MasterMindCrazy.GooglePlay
{
    /// <summary>
    /// The shop's non-consumable products over Google Play billing. Each call connects, asks and
    /// disconnects; errors are thrown with the billing service's message.
    /// </summary>
    public static class InAppPurchase
    {
        public const string RemoveAdsProductID = "remove_ads";
        public const string AllTrainingProductID = "all_training_modes";
        public const string AnimalSetProductID = "animal_icons";
        public const string MultiplayProductID = "multiplay_full";

        /// <summary>True when the product was bought; false when the purchase was cancelled.</summary>
        public static Task<bool> Purchase(string productId)
        {
            return WithBilling(async billing =>
                await billing.PurchaseAsync(productId, ItemType.InAppPurchase, productId) != null);
        }

        /// <summary>True when the account owns the product.</summary>
        public static Task<bool> CheckPurchase(string productId)
        {
            return WithBilling(async billing =>
            {
                var purchases = await billing.GetPurchasesAsync(ItemType.InAppPurchase);
                return purchases != null && purchases.Any(p => p.ProductId == productId);
            });
        }

        public static Task<IEnumerable<InAppBillingProduct>> GtProductInfo(string[] productIds)
        {
            return WithBilling(billing => billing.GetProductInfoAsync(ItemType.InAppPurchase, productIds));
        }

        /// <summary>Connects, asks and disconnects, whatever the answer.</summary>
        private static async Task<T> WithBilling<T>(Func<IInAppBilling, Task<T>> ask)
        {
            var billing = CrossInAppBilling.Current;
            try
            {
                if (!await billing.ConnectAsync())
                    throw new InAppBillingPurchaseException(PurchaseError.BillingUnavailable, "Cannot connect to Google Play billing.");
                return await ask(billing);
            }
            finally
            {
                await billing.DisconnectAsync();
            }
        }
    }
}

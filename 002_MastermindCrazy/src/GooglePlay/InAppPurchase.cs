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
        public static async Task<bool> Purchase(string productId)
        {
            var billing = CrossInAppBilling.Current;
            try
            {
                await Connect(billing);
                var purchase = await billing.PurchaseAsync(productId, ItemType.InAppPurchase, productId);
                return purchase != null;
            }
            finally
            {
                await billing.DisconnectAsync();
            }
        }

        /// <summary>True when the account owns the product.</summary>
        public static async Task<bool> CheckPurchase(string productId)
        {
            var billing = CrossInAppBilling.Current;
            try
            {
                await Connect(billing);
                var purchases = await billing.GetPurchasesAsync(ItemType.InAppPurchase);
                return purchases != null && purchases.Any(p => p.ProductId == productId);
            }
            finally
            {
                await billing.DisconnectAsync();
            }
        }

        public static async Task<IEnumerable<InAppBillingProduct>> GtProductInfo(string[] productIds)
        {
            var billing = CrossInAppBilling.Current;
            try
            {
                await Connect(billing);
                return await billing.GetProductInfoAsync(ItemType.InAppPurchase, productIds);
            }
            finally
            {
                await billing.DisconnectAsync();
            }
        }

        private static async Task Connect(IInAppBilling billing)
        {
            if (!await billing.ConnectAsync())
                throw new InAppBillingPurchaseException(PurchaseError.BillingUnavailable, "Cannot connect to Google Play billing.");
        }
    }
}

// Stand-in for Plugin.InAppBilling 2.x: an unpaid account. Nothing is owned, no product is listed and a purchase fails, unless a test marks a product owned.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Plugin.InAppBilling.Abstractions;

namespace Plugin.InAppBilling.Abstractions
{
    public enum ItemType { InAppPurchase }

    public enum PurchaseError { BillingUnavailable, PaymentNotAllowed }

    public class InAppBillingProduct
    {
        public string LocalizedPrice { get; set; }
    }

    public class InAppBillingPurchase
    {
        public string ProductId { get; set; }
    }

    public class InAppBillingPurchaseException : Exception
    {
        public InAppBillingPurchaseException(PurchaseError error, string message) : base(message) { }
    }

    public interface IInAppBilling
    {
        Task<bool> ConnectAsync(ItemType itemType = ItemType.InAppPurchase);
        Task DisconnectAsync();
        Task<IEnumerable<InAppBillingProduct>> GetProductInfoAsync(ItemType itemType, params string[] productIds);
        Task<IEnumerable<InAppBillingPurchase>> GetPurchasesAsync(ItemType itemType);
        Task<InAppBillingPurchase> PurchaseAsync(string productId, ItemType itemType, string payload);
    }
}

namespace Plugin.InAppBilling
{
    public static class CrossInAppBilling
    {
        static readonly Lazy<IInAppBilling> Implementation = new Lazy<IInAppBilling>(() => new InAppBillingImplementation());

        public static IInAppBilling Current => Implementation.Value;
    }

    /// <summary>Every answer is already complete when returned, so an await goes on on the calling thread.</summary>
    public class InAppBillingImplementation : IInAppBilling
    {
        static readonly HashSet<string> Owned = new HashSet<string>();
        static StandIn.Phone ownedOn;

        /// <summary>For tests only: the account on the running phone now owns the product (as if it had been paid for).</summary>
        public static void StandInMarkOwned(string productId)
        {
            lock (Owned) OwnedNow().Add(productId);
        }

        /// <summary>Each new phone starts with nothing owned.</summary>
        static HashSet<string> OwnedNow()
        {
            if (ownedOn != StandIn.Phone.Current)
            {
                ownedOn = StandIn.Phone.Current;
                Owned.Clear();
            }
            return Owned;
        }

        /// <summary>No purchase screen is ever opened here, so no activity result belongs to billing.</summary>
        public static void HandleActivityResult(int requestCode, Result resultCode, Intent data) { }

        public Task<bool> ConnectAsync(ItemType itemType = ItemType.InAppPurchase) => Task.FromResult(true);

        public Task DisconnectAsync() => Task.CompletedTask;

        public Task<IEnumerable<InAppBillingProduct>> GetProductInfoAsync(ItemType itemType, params string[] productIds) =>
            Task.FromResult(Enumerable.Empty<InAppBillingProduct>());

        public Task<IEnumerable<InAppBillingPurchase>> GetPurchasesAsync(ItemType itemType)
        {
            lock (Owned)
                return Task.FromResult<IEnumerable<InAppBillingPurchase>>(OwnedNow().Select(id => new InAppBillingPurchase { ProductId = id }).ToList());
        }

        public Task<InAppBillingPurchase> PurchaseAsync(string productId, ItemType itemType, string payload)
        {
            lock (Owned)
                if (OwnedNow().Contains(productId))
                    return Task.FromResult(new InAppBillingPurchase { ProductId = productId });
            return Task.FromException<InAppBillingPurchase>(new InAppBillingPurchaseException(PurchaseError.PaymentNotAllowed,
                "The payment was declined: this phone has no payment method for Google Play."));
        }
    }
}

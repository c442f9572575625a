/*
 * Each test reaches a screen through the PhoneTest helpers and acts with Do. It then checks the
 * outcome three ways: screen text, intents the phone records, and unlock flags read from Main on
 * the UI thread.
 */
using System.Linq;
using MasterMindCrazy.Core.Commons;
using MasterMindCrazy.GooglePlay;
using Plugin.InAppBilling;
using Xunit;

namespace MastermindCrazy.Tests
{
    /// <summary>Sign-in, the leaderboard, the shop and billing, the Facebook share and the update offer.</summary>
    public class ServicesTests : PhoneTest
    {
        /// <summary>Play Games' account chooser of the first sign-in on this phone: taps OK or Cancel.</summary>
        void AnswerChooser(string button)
        {
            Until("Choose an account");
            // Takes the first screen line that is exactly a Button with this label, anchored at
            // both ends, and taps it.
            Do("tap " + Lines($"^Button - \"{button}\"$")[0]);
        }

        [Fact]
        public void ShopPurchaseIsAnsweredUnpaid()
        {
            ToMenu();
            Do("tap btWsShop");
            Do("tap btnBuyAnimal");
            Until("Your purchase is not successful");
            // Back dismisses only the failure message; the shop dialog must still be up.
            Do("back");
            Assert.Contains("== dialog ShopFragment", Screen);
            Assert.NotEqual(AnimalIconStatus.Unlocked, Phone.OnUi(() => Main.UnlockAnimalIcons));
        }

        [Fact]
        public void SignInButtonSignsInAndRecordsOpenLeaderboard()
        {
            // Starts the app fresh, so the sign-in button is checked before any chooser answer.
            Screen = Phone.Start();
            Assert.Contains(" btWsGoogleSignIn", Until(" btWsStart "));
            Assert.DoesNotContain("Logged in as", Screen);
            Do("tap btWsGoogleSignIn");
            AnswerChooser("Cancel");
            // Cancel leaves the button in place; only OK signs in as Tester and hides it.
            Assert.Contains(" btWsGoogleSignIn", Until(" btWsStart "));
            Do("tap btWsGoogleSignIn");
            AnswerChooser("OK");
            Until("tvLoginUserName \"Logged in as Tester\"");
            Assert.DoesNotContain(" btWsGoogleSignIn", Screen);
            Do("tap btWsRecord");
            Assert.StartsWith("action=com.google.android.gms.games.VIEW_LEADERBOARD", Phone.Intents.Last().ToString());
        }

        [Fact]
        public void RecordsSignInFirstWhenSignedOut()
        {
            Screen = Phone.Start();
            Until(" btWsStart ");
            Do("tap btWsRecord");
            // No intent yet: the tap goes to sign-in instead of opening the leaderboard.
            Assert.Empty(Phone.Intents);
            AnswerChooser("OK");
            Until("Logged in as Tester");
            // Single shows the leaderboard opens once after sign-in, with no second tap on
            // records.
            Assert.StartsWith("action=com.google.android.gms.games.VIEW_LEADERBOARD", Phone.Intents.Single().ToString());
        }

        [Fact]
        public void FacebookShareReportsSuccessToTheApp()
        {
            ToMenu();
            // Logged hands in a reader of the log so far, which Until polls for the share hit.
            Logged(log =>
            {
                Do("tap btFacebookShare");
                Until(s => log().Contains("&cd=Facebook Share"), 3000); // the app's analytics hit
            });
        }

        [Fact]
        public void NewerVersionIsOfferedAndOkOpensTheStore()
        {
            ToMenu(); // this version is the newest
            Do("wait 1500");
            // Without a newer version, no offer appears even after a wait.
            Assert.DoesNotContain("New version is available", Screen);
            SetVersion(5);
            Restart();
            Phone.Start();
            Until("New version is available");
            Do("tap btAlertOK");
            Assert.StartsWith("action=android.intent.action.VIEW data=market://details?id=", Phone.Intents.Single().ToString());
        }

        [Fact]
        public void MultiplayerFiveAndSixColoursStayLockedWhenPurchaseFails()
        {
            ToMenu();
            Do("tap btWsFriendPlay");
            PurchaseFails("cbHostGame5color", "5 & 6 colors games are only available");
            // The checkbox keeps its shield mark and the unlock flag stays off after the refused
            // purchase.
            Assert.Contains("cbHostGame5color [shieldcolor]", Screen);
            Assert.NotEqual(MultiplayFullFeatureStatus.Unlocked, Phone.OnUi(() => Main.UnlockMultiplayFFeature));
        }

        [Fact]
        public void OwnedProductIsRestoredAtStart()
        {
            // The product is owned before the app starts, so only the restore at start can unlock
            // the animal icons; the settings screen then shows the icon change layout.
            InAppBillingImplementation.StandInMarkOwned(InAppPurchase.AnimalSetProductID);
            ToMenu();
            Until(s => Phone.OnUi(() => Main.UnlockAnimalIcons) == AnimalIconStatus.Unlocked);
            Do("tap btWsSetting");
            Assert.Contains(" lyIconChange", Screen);
        }
    }
}

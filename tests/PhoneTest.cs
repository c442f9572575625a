using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using MasterMindCrazy;
using StandIn;
using Xunit;

// The game keeps static state, so its tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MastermindCrazy.Tests
{
    /// <summary>
    /// Drives the game the way a player does: through the host's own phone, with its own data
    /// folder and a version link on this machine.
    /// </summary>
    public abstract class PhoneTest : IDisposable
    {
        protected readonly string DataDir;
        protected Phone Phone;
        protected string Screen = "";

        protected PhoneTest()
        {
            DataDir = Directory.CreateTempSubdirectory("mmc-test-").FullName;
            Environment.SetEnvironmentVariable("STANDIN_DATA_DIR", DataDir);
            Environment.SetEnvironmentVariable("STANDIN_BT_DIR", Path.Combine(DataDir, "bt"));
            Environment.SetEnvironmentVariable("STANDIN_PLAYER_NAME", "Tester");
            SetVersion(0);
            Phone = new Phone();
        }

        /// <summary>The newest version that the version check reads: a file on this machine.</summary>
        protected void SetVersion(int minor)
        {
            string file = Path.Combine(DataDir, "version.txt");
            File.WriteAllText(file, minor.ToString());
            Environment.SetEnvironmentVariable("STANDIN_VERSION_URL", new Uri(file).AbsoluteUri);
        }

        protected MainActivity Main => Phone.OnUi(() => Phone.CurrentActivity as MainActivity);

        protected string Do(string command) => Screen = Phone.Command(command);

        /// <summary>Polls the screen until the check holds.</summary>
        protected string Until(Func<string, bool> check, int timeoutMs = 10000)
        {
            var until = DateTime.UtcNow.AddMilliseconds(timeoutMs);
            while (true)
            {
                Do("screen");
                if (check(Screen)) return Screen;
                if (DateTime.UtcNow > until) throw new TimeoutException("screen never matched:\n" + Screen);
                Thread.Sleep(100);
            }
        }

        protected string Until(string part, int timeoutMs = 10000) => Until(s => s.Contains(part), timeoutMs);

        /// <summary>Starts the game and waits for the main menu, signed in.</summary>
        protected string ToMenu()
        {
            Screen = Phone.Start();
            return SignedInMenu();
        }

        /// <summary>Waits for the menu and signs in, taking the account offered on a first sign-in.</summary>
        protected string SignedInMenu()
        {
            if (!Until(s => s.Contains(" btWsStart ") && (s.Contains("Logged in as") || s.Contains(" btWsGoogleSignIn"))).Contains("Logged in as"))
            {
                Do("tap btWsGoogleSignIn");
                if (Until(s => s.Contains("Choose an account") || s.Contains("Logged in as")).Contains("Choose an account"))
                    Do("tap " + Lines("^Button - \"OK\"$")[0]);
            }
            return Until(s => s.Contains(" btWsStart ") && s.Contains("Logged in as"));
        }

        /// <summary>Numbers of the screen lines that match a pattern.</summary>
        protected int[] Lines(string pattern) =>
            Screen.Split('\n').Select(l => Regex.Match(l, @"^\s*(\d+) (.*)$"))
                .Where(m => m.Success && Regex.IsMatch(m.Groups[2].Value, pattern))
                .Select(m => int.Parse(m.Groups[1].Value)).ToArray();

        /// <summary>Menu, Start and the first start's tutorial; then, unless told not to, the notices, so the round runs.</summary>
        protected void StartGame(bool passNotices = true)
        {
            ToMenu();
            Do("tap btWsStart");
            if (Screen.Contains("TutorialFragment1")) { Do("tap btNoSample"); Do("tap btTutorialClose"); }
            if (passNotices) PassNotices();
        }

        protected void PassNotices()
        {
            while (Regex.IsMatch(Screen, "NotifyView|NotificationView|TipsView"))
                Do(Screen.Contains(" btnTipOK ") ? "tap btnTipOK" : "tap btnOK");
        }

        /// <summary>Taps a locked feature: its purchase offer shows; the purchase is taken and fails; its message is closed.</summary>
        protected void PurchaseFails(string locked, string offer)
        {
            Do("tap " + locked);
            Assert.Contains(offer, Screen);
            Do("tap btAlertOK");
            Until("Your purchase is not successful");
            Do("back");
        }

        /// <summary>Runs the steps with the program's log (standard error) caught; they can read it so far. Returns it all.</summary>
        protected static string Logged(Action<Func<string>> steps)
        {
            var text = new StringWriter();
            var log = TextWriter.Synchronized(text);
            var stderr = Console.Error;
            Console.SetError(log);
            try
            {
                steps(() => { lock (log) return text.ToString(); });
            }
            finally
            {
                Console.SetError(stderr);
            }
            return text.ToString();
        }

        /// <summary>Restarts the phone as a player restarts the app: same data folder.</summary>
        protected void Restart()
        {
            Phone.Dispose();
            Phone = new Phone();
        }

        /// <summary>Fills the live row with the current game's secret, as a player who knows it.</summary>
        protected void GuessSecret()
        {
            int[] secret = Phone.OnUi(() =>
            {
                var board = Main.GameObj.Board;
                var choices = board.ChoiceSet.Choices.ToList();
                return board.Secret.GetChoiceCombination().Select(c => choices.FindIndex(x => x.ID == c.ID)).ToArray();
            });
            for (int i = 0; i < secret.Length; i++)
            {
                Do("tap " + Lines("^ChoiceToolbar ")[secret[i]]);
                var tiles = Lines("^GuessTile "); // the live row comes after the hint rows
                Do("tap " + tiles[tiles.Length - secret.Length + i]);
            }
        }

        public void Dispose()
        {
            Phone.Dispose();
            try { Directory.Delete(DataDir, true); } catch (IOException) { }
        }
    }
}

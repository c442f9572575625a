/*
 * Runs two phones as separate host processes that share a Bluetooth folder and a version file, and
 * plays one multiplayer game between them. Each HostPhone writes commands to its process's stdin
 * and collects stdout and stderr lines from reader callbacks. Lines starting "== " mark where a
 * screen begins, and Wait returns a screen once it has arrived and output has stopped growing.
 * Views splits screen text into view lines. BreakCode uses those lines to rebuild the hint rows
 * and tries every code that fits them. The test hosts, joins, plays a round, checks both results,
 * starts a second round, ends the game and scans again.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace MastermindCrazy.Tests
{
    /// <summary>Two phones, each a host process of its own, play over the stand-in Bluetooth radio.</summary>
    public class MultiplayerTests
    {
        /// <summary>
        /// Groups: 1 indent, 2 view number, 3 type, 4 id, and 5 the bracketed image; the quoted
        /// text is matched but not captured. For example, "    7 ImageView - [KeyBlack]" gives "
        /// ", "7", "ImageView", "-" and "KeyBlack".
        /// </summary>
        static readonly Regex ViewLine = new Regex(@"^(\s*)(\d+) (\S+) (\S+)(?: ""[^""]*"")?(?: \[(\S+)\])?$");

        /// <summary>One phone: `dotnet Host.dll`, commands on stdin, screens from stdout.</summary>
        sealed class HostPhone : IDisposable
        {
            readonly Process _p;
            readonly List<string> _lines = new List<string>();
            /// <summary>
            /// Each entry is the index in _lines of a "== " header, so screen n runs from
            /// _headers[n] to the end of the list.
            /// </summary>
            readonly List<int> _headers = new List<int>(); // where each screen starts in _lines
            public string Screen = "";

            public HostPhone(string dir, string name, string address, string btDir, string versionUrl)
            {
                // Without DOTNET_HOST_PATH, the command falls back to "dotnet" found on the PATH.
                var psi = new ProcessStartInfo(Environment.GetEnvironmentVariable("DOTNET_HOST_PATH") ?? "dotnet")
                { RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true };
                psi.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "Host.dll"));
                // Each phone gets its own data folder named after the device. The Bluetooth folder
                // and the version URL are the same for both, which is how the two processes see
                // each other.
                psi.Environment["STANDIN_DATA_DIR"] = Directory.CreateDirectory(Path.Combine(dir, name)).FullName;
                psi.Environment["STANDIN_DEVICE_NAME"] = name;
                psi.Environment["STANDIN_DEVICE_ADDRESS"] = address;
                psi.Environment["STANDIN_BT_DIR"] = btDir;
                psi.Environment["STANDIN_VERSION_URL"] = versionUrl;
                _p = Process.Start(psi);
                // The callbacks run on thread-pool threads, which is why Add and every reader lock
                // _lines.
                _p.OutputDataReceived += (s, e) => Add(e.Data, true);
                _p.ErrorDataReceived += (s, e) => Add(e.Data, false);
                _p.BeginOutputReadLine();
                _p.BeginErrorReadLine();
                // Waits for the first screen, then polls until the menu's start button shows.
                Wait(0, 30000); // the start's screen
                Until(s => s.Contains(" btWsStart "), 40000);
            }

            void Add(string line, bool stdout)
            {
                // A null line marks the end of that stream.
                if (line == null) return;
                lock (_lines)
                {
                    // Only stdout lines can start a screen. Stderr lines are still stored, so they
                    // can show up inside a screen's text.
                    if (stdout && line.StartsWith("== ")) _headers.Add(_lines.Count);
                    _lines.Add(line);
                }
            }

            /// <summary>Waits for screen number n to come and the output to go quiet; returns it.</summary>
            string Wait(int n, int timeoutMs = 20000)
            {
                var until = DateTime.UtcNow.AddMilliseconds(timeoutMs);
                // Starting at -1 makes the loop poll at least twice. A screen is returned only
                // when header n exists and the line count has not changed since the previous 120
                // ms poll.
                int seen = -1;
                while (true)
                {
                    Thread.Sleep(120);
                    lock (_lines)
                    {
                        if (_headers.Count > n && _lines.Count == seen)
                            return Screen = string.Join("\n", _lines.Skip(_headers[n]));
                        seen = _lines.Count;
                    }
                    // A host that has exited or a timeout throws with the last 60 lines, so the
                    // failure shows what the host printed.
                    if (_p.HasExited || DateTime.UtcNow > until)
                        throw new Exception("host gave no screen:\n" + string.Join("\n", _lines.TakeLast(60)));
                }
            }

            public string Do(string command)
            {
                int n;
                // The header count is read before the command is written, so Wait waits for the
                // screen printed in reply rather than an earlier one.
                lock (_lines) n = _headers.Count;
                _p.StandardInput.WriteLine(command);
                _p.StandardInput.Flush();
                return Wait(n);
            }

            public string Until(Func<string, bool> check, int timeoutMs = 20000)
            {
                var until = DateTime.UtcNow.AddMilliseconds(timeoutMs);
                // Each check sends "screen" so the host prints a fresh screen to test.
                while (!check(Do("screen")))
                {
                    if (DateTime.UtcNow > until) throw new TimeoutException("screen never matched:\n" + Screen);
                    Thread.Sleep(200);
                }
                return Screen;
            }

            public string Until(string part, int timeoutMs = 20000) => Until(s => s.Contains(part), timeoutMs);

            public void Dispose()
            {
                try
                {
                    _p.StandardInput.WriteLine("quit");
                    _p.StandardInput.Flush();
                    // Asks the host to quit and kills its whole process tree if it is still
                    // running after 10 s.
                    if (!_p.WaitForExit(10000)) _p.Kill(true);
                }
                catch (Exception) { if (!_p.HasExited) _p.Kill(true); }
                _p.Dispose();
            }
        }

        static List<Match> Views(string screen) =>
            screen.Split('\n').Select(l => ViewLine.Match(l)).Where(m => m.Success).ToList();

        /// <summary>
        /// Gives the number of the first view line whose trimmed text matches the pattern; First
        /// throws when none does.
        /// </summary>
        static string No(string screen, string pattern) =>
            Views(screen).First(m => Regex.IsMatch(m.Value.Trim(), pattern)).Groups[2].Value;

        /// <summary>A round is on: the players' scores, the hint rows, and no popup over the board.</summary>
        static bool InRound(string s) =>
            s.Contains(" llMpScore") && s.Contains(" ParentKeyRow_ly") && Regex.IsMatch(s, @" flPopupHolder\n\s*\d+ FrameLayout flAdPlaceHolder");

        static (int, int) Key(string[] secret, string[] guess)
        {
            // Black pegs count positions where both codes have the same tile.
            int black = secret.Where((c, i) => guess[i] == c).Count();
            // Common tiles are summed over each colour as the smaller of its counts in the two
            // codes, and white pegs are the common tiles minus the black ones. For example, secret
            // R R G B against guess R G R Y gives 1 black; R adds 2, G adds 1 and Y adds 0, so 3
            // common and 2 white.
            int common = guess.Distinct().Sum(c => Math.Min(secret.Count(x => x == c), guess.Count(x => x == c)));
            return (black, common - black);
        }

        /// <summary>Breaks the code as a player does: types in turn each code that fits the hint rows' keys.</summary>
        static void BreakCode(HostPhone phone)
        {
            var views = Views(phone.Until(InRound));
            // Finds llMain and its indent, so that the lines after it with a deeper indent are
            // taken as its subtree.
            int main = views.FindIndex(m => m.Groups[4].Value == "llMain"), depth = views[main].Groups[1].Length;
            var rows = new List<List<Match>>();
            // A line exactly two spaces deeper than llMain starts a new row, and deeper lines join
            // the row started last.
            foreach (var m in views.Skip(main + 1).TakeWhile(m => m.Groups[1].Length > depth))
                if (m.Groups[1].Length == depth + 2) rows.Add(new List<Match>());
                else rows[rows.Count - 1].Add(m);
            // Each row's GuessTile images form its code, and its KeyBlack and KeyWhite images form
            // its key. Rows with no guess tiles are dropped.
            var hints = rows.Select(r => (code: r.Where(m => m.Groups[3].Value == "GuessTile").Select(m => m.Groups[5].Value).ToArray(),
                key: (r.Count(m => m.Groups[5].Value == "KeyBlack"), r.Count(m => m.Groups[5].Value == "KeyWhite"))))
                .Where(h => h.code.Length > 0).ToList();
            // The colours to choose from are the ChoiceToolbar images, in screen order.
            var palette = views.Where(m => m.Groups[3].Value == "ChoiceToolbar").Select(m => m.Groups[5].Value).ToList();
            // Counts through all palette.Count^4 codes, reading n in base palette.Count with digit
            // i choosing tile i. With six colours, n = 7 gives digits 1, 1, 0, 0, so palette[1],
            // palette[1], palette[0], palette[0] among 1296 codes.
            var fits = Enumerable.Range(0, (int)Math.Pow(palette.Count, 4))
                .Select(n => Enumerable.Range(0, 4).Select(i => palette[n / (int)Math.Pow(palette.Count, i) % palette.Count]).ToArray())
                .Where(c => hints.All(h => Key(c, h.code) == h.key)).ToList();
            Assert.NotEmpty(hints);
            Assert.NotEmpty(fits);
            // Numbers come from the last screen printed (timed reveals add lines to it).
            string Tap(Func<List<Match>, Match> view) => phone.Do("tap " + view(Views(phone.Screen)).Groups[2].Value);
            foreach (var code in fits)
            {
                for (int i = 0; i < 4; i++)
                {
                    // Picks the colour, then taps tile i of the last four GuessTiles, the live
                    // row.
                    Tap(v => v.First(m => m.Groups[3].Value == "ChoiceToolbar" && m.Groups[5].Value == code[i]));
                    Tap(v => v.Where(m => m.Groups[3].Value == "GuessTile").TakeLast(4).ElementAt(i));
                }
                // After each full code, the winner popup must show within 3 s. A timeout means the
                // code was wrong, and the next one that fits is tried.
                try { phone.Until(" tvWinnerName ", 3000); return; } catch (TimeoutException) { }
            }
        }

        /// <summary>The results popup: winner, then the names and scores in their order.</summary>
        static string Results(string s)
        {
            // Cuts the text to the results popup, so earlier views cannot match.
            s = s.Substring(s.IndexOf("MultiplayResView"));
            // Gives the winner, then every name (Ann or Bob) or number shown in a TextView, in
            // screen order.
            return Regex.Match(s, @"tvWinnerName ""(\w+)""").Groups[1].Value + ": "
                + string.Join(" ", Regex.Matches(s, @"TextView - ""(Ann|Bob|\d+)""").Select(m => m.Groups[1].Value));
        }

        [Fact]
        public void TwoPlayerRoundBetweenTwoHosts()
        {
            // Both hosts read the same version file, which holds "0" and is passed as a file URI.
            string dir = Directory.CreateTempSubdirectory("mmc-mp-").FullName, version = Path.Combine(dir, "version.txt");
            File.WriteAllText(version, "0");
            string bt = Directory.CreateDirectory(Path.Combine(dir, "bt")).FullName, url = new Uri(version).AbsoluteUri;
            HostPhone bob = null, ann = null;
            try
            {
                // The fixed addresses let Ann's scan list be matched by its exact text.
                bob = new HostPhone(dir, "BobPhone", "02:00:00:00:0B:0B", bt, url);
                ann = new HostPhone(dir, "AnnPhone", "02:00:00:00:0A:0A", bt, url);
                bob.Until(" btWsFriendPlay ", 40000);
                ann.Until(" btWsBluetoothPlay ", 40000);

                // Bob hosts; Ann scans, finds him, connects and joins.
                bob.Do("tap btWsFriendPlay");
                bob.Do("type etHostName Bob");
                Assert.Contains("\"waiting for client\"", bob.Do("tap btnHostGame"));
                ann.Do("tap btWsBluetoothPlay");
                ann.Do("tap btnScanDevice");
                // The device row prints its line break as a backslash and n, so the row's text is
                // name, backslash-n, address.
                ann.Until(@"""BobPhone\n02:00:00:00:0B:0B""");
                // Discovery over: the scan button is back and the progress gone; a row without an address does nothing.
                string scan = ann.Until(" btnScanDevice ");
                Assert.DoesNotContain(" lyProgress", scan);
                Assert.DoesNotContain("AnnPhone", scan);
                // Tapping the row without an address must not produce a connection error within
                // 300 ms.
                ann.Do("tap " + No(scan, "No devices have been paired"));
                Assert.DoesNotContain("Unable to connect", ann.Do("wait 300"));
                // The doubled backslash makes the regex match the printed backslash-n after Bob's
                // name.
                ann.Do("tap " + No(scan, @"BobPhone\\n"));
                ann.Until(" btnJoinGameClient ");
                ann.Do("type etClientName Ann");
                ann.Do("tap btnJoinGameClient");

                // Both play the same round; Ann breaks the code; both popups name her the winner.
                Assert.Matches("tvHostScore \"Bob\"\n.*tvHostGuess \"0\"\n.*tvClientScore \"Ann\"\n.*tvClientGuess \"0\"", bob.Until(InRound));
                BreakCode(ann);
                // The winner comes first, followed by the names and scores in the order the popup
                // prints them.
                Assert.Equal("Ann: Ann Bob 1 0", Results(ann.Until(" tvWinnerName ")));
                Assert.Equal("Ann: Ann Bob 1 0", Results(bob.Until(" tvWinnerName ")));

                // Both close their results: the next round starts; Back + Yes on Ann returns both to the menu.
                bob.Do("tap btnClose");
                ann.Do("tap btnClose");
                // In the second round, Ann's guess count is expected to read 1.
                Assert.Matches("tvHostGuess \"0\"\n.*tvClientScore \"Ann\"\n.*tvClientGuess \"1\"", bob.Until(InRound));
                ann.Until(InRound);
                // Ending the game from Ann's side must bring both phones back to the welcome
                // dialog.
                Assert.Contains("Do you want to end this game?", ann.Do("back"));
                ann.Do("tap btAlertOK");
                ann.Until("== dialog WelcomeScreenFragment");
                bob.Until("== dialog WelcomeScreenFragment");

                // A second scan lists Bob once.
                ann.Do("tap btWsBluetoothPlay");
                ann.Do("tap btnScanDevice");
                // The earlier pairing must not make Bob appear twice in the new scan.
                Assert.Single(Regex.Matches(ann.Until(" btnScanDevice "), "BobPhone"));
            }
            finally
            {
                bob?.Dispose();
                ann?.Dispose();
                // Deleting the folder is best effort; an IOException is ignored.
                try { Directory.Delete(dir, true); } catch (IOException) { }
            }
        }
    }
}

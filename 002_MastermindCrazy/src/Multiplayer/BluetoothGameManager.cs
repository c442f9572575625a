using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Android.Bluetooth;
using Android.Widget;
using MasterMindCrazy.Connectivity;
using MasterMindCrazy.Core.MultiPlay;

namespace MasterMindCrazy.Multiplayer
{
    /// <summary>
    /// A two-player game over Bluetooth. The host listens and the client connects and joins. The
    /// host draws each round and decides it: the first win takes the round (the other device's
    /// round ends there), and when both run out of time nobody wins. Both show the result; the next
    /// round starts once both have closed it.
    /// Lines, client to host: JOIN name, WIN, FAIL, NEXT, END. Host to client: HOST name,
    /// ROUND colours secret revealOrder row,row,..., RESULT winner clientScore hostScore, END.
    /// Choices go as digits of their numbers ("0312"); the winner is 0 (client), 1 (host) or -1.
    /// </summary>
    public class BluetoothGameManager
    {
        const int ClientNo = 0, HostNo = 1, NoWinner = -1;

        readonly MainActivity _ma;
        BluetoothAdapter _adapter;
        BluetoothServerSocket _server;
        BluetoothConnection _connection;
        bool _hosting;
        string _hostName;
        string _clientName;
        int _colorNo;
        List<int> _colorNos;
        List<Player> _players;
        MultiPlayGameObjBase _game;

        // The round: whether this device has reported its end, what the host has heard from each
        // side (null: nothing yet, true: a win), the decided winner, and who has closed the result.
        bool _reported;
        bool?[] _results;
        int? _winner;
        bool[] _ready;

        public BluetoothGameManager(MainActivity ma)
        {
            _ma = ma;
        }

        int Me { get { return _hosting ? HostNo : ClientNo; } }

        public bool Initialise()
        {
            _adapter = BluetoothAdapter.DefaultAdapter;
            return _adapter != null && _adapter.IsEnabled;
        }

        public void HostGame(string gameName, int colorNo, List<int> colorNos)
        {
            Close();
            _hosting = true;
            _hostName = gameName;
            _colorNos = colorNos;
            // Rounds use the allowed counts only, so an unticked (unpurchased) count is never played.
            _colorNo = colorNos.Contains(colorNo) ? colorNo : colorNos.First();
            Listen();

            // Backing out of "waiting for client" stops listening too.
            var afterDialogClose = _ma.AfterDialogClose;
            _ma.AfterDialogClose = delegate
            {
                EndGame();
                afterDialogClose?.Invoke();
            };
        }

        void Listen()
        {
            var server = _adapter.ListenUsingRfcommWithServiceRecord(BluetoothConnection.ServiceName, BluetoothConnection.ServiceUuid);
            _server = server;
            new Thread(() =>
            {
                BluetoothSocket socket = null;
                try
                {
                    socket = server.Accept();
                }
                catch (Exception)
                {
                }
                // One client per game: the listener closes once it has one.
                server.Close();
                _ma.RunOnUiThread(() =>
                {
                    if (_server != server)
                    {
                        socket?.Close();
                        return;
                    }
                    _server = null;
                    if (socket != null) Open(socket);
                });
            }) { IsBackground = true, Name = "BluetoothAccept" }.Start();
        }

        public void Connect(string mac)
        {
            Close();
            var socket = _adapter.GetRemoteDevice(mac).CreateRfcommSocketToServiceRecord(BluetoothConnection.ServiceUuid);
            ThreadPool.QueueUserWorkItem(o =>
            {
                try
                {
                    socket.Connect();
                }
                catch (Exception)
                {
                    socket.Close();
                    _ma.RunOnUiThread(() => _ma.ShowPopUpDialog("", "Unable to connect to " + mac + ".", showOK: true));
                    return;
                }
                _ma.RunOnUiThread(() =>
                {
                    Open(socket);
                    _ma.ShowPopUp(new ClientGameView(_ma), false);
                });
            });
        }

        void Open(BluetoothSocket socket)
        {
            var connection = new BluetoothConnection(socket);
            connection.LineReceived += line => _ma.RunOnUiThread(() =>
            {
                if (_connection == connection) Receive(line);
            });
            connection.Closed += () => _ma.RunOnUiThread(() =>
            {
                if (_connection == connection) PeerEnded();
            });
            _connection = connection;
            connection.Start();
        }

        /// <summary>The client joins the host's game under this name.</summary>
        public void HostRegisterPlayer(string playerName)
        {
            _clientName = playerName;
            Send("JOIN " + playerName);
        }

        void Send(string line)
        {
            _connection?.Send(line.Replace('\r', ' ').Replace('\n', ' '));
        }

        void Receive(string line)
        {
            int space = line.IndexOf(' ');
            string command = space < 0 ? line : line.Substring(0, space);
            string rest = space < 0 ? "" : line.Substring(space + 1);
            switch (command)
            {
                case "JOIN":
                    if (_hosting && _game == null) StartHostGame(rest);
                    break;
                case "HOST":
                    _players = new List<Player> { new Player(_clientName), new Player(rest) };
                    break;
                case "ROUND":
                    StartClientRound(rest.Split(' '));
                    break;
                case "WIN":
                case "FAIL":
                    if (_hosting) Report(ClientNo, command == "WIN");
                    break;
                case "RESULT":
                    var fields = rest.Split(' ');
                    _players[ClientNo].Score = int.Parse(fields[1]);
                    _players[HostNo].Score = int.Parse(fields[2]);
                    Decided(int.Parse(fields[0]));
                    break;
                case "NEXT":
                    if (_hosting) Ready(ClientNo);
                    break;
                case "END":
                    PeerEnded();
                    break;
            }
        }

        void StartHostGame(string clientName)
        {
            _players = new List<Player> { new Player(clientName), new Player(_hostName) };
            Send("HOST " + _hostName);
            var game = new MultiPlayHostGameObj(_players);
            SetUpGame(game, () =>
            {
                _ma.MultiPlayHostGameObj = game;
                _ma.SetHostGameType();
            });
            StartHostRound(_colorNo);
        }

        void StartHostRound(int colorNo)
        {
            NewRoundState();
            var game = _ma.MultiPlayHostGameObj;
            game.NewRound(_ma.IconSet, colorNo);
            Send("ROUND " + colorNo + " " + Digits(game.Board.Secret.GetChoiceCombination().Select(c => c.ID))
                + " " + Digits(game.Board.Secret.RevealedSequence)
                + " " + string.Join(",", game.Random4Guess.Select(r => Digits(r.Choices.Select(c => c.ID)))));
            _ma.StartMultiPlayGame();
        }

        void StartClientRound(string[] fields)
        {
            NewRoundState();
            if (_game == null)
            {
                var created = new MultiPlayClientGameObj(_players);
                SetUpGame(created, () =>
                {
                    _ma.MultiPlayClientGameObj = created;
                    _ma.SetClientGameType();
                });
            }
            _ma.MultiPlayClientGameObj.NewRound(_ma.IconSet, int.Parse(fields[0]), Numbers(fields[1]), Numbers(fields[2]),
                fields[3].Split(',').Select(Numbers).ToList());
            _ma.StartMultiPlayGame();
        }

        /// <summary>The game's board reports to the activity; setGameAndType makes the game the activity's host or client game and sets the game type.</summary>
        void SetUpGame(MultiPlayGameObjBase game, Action setGameAndType)
        {
            game.Board.PropertyChanged += _ma.BoardPropertyChangedHandler;
            _game = game;
            setGameAndType();
            _ma.SetupMultiPlayGame();
        }

        /// <summary>Round after round, the host takes the next allowed colour count, from the smallest again after the largest.</summary>
        int NextColorNo()
        {
            int next = _colorNos.FirstOrDefault(n => n > _game.ChoiceNo);
            return next > 0 ? next : _colorNos.First();
        }

        void NewRoundState()
        {
            _reported = false;
            _results = new bool?[2];
            _winner = null;
            _ready = new bool[2];
        }

        public void RoundEndUpdateWin()
        {
            RoundEnd(true);
        }

        public void RoundEndUpdateFailedGuess()
        {
            RoundEnd(false);
        }

        /// <summary>This device's round has ended (its secret is shown and "waiting for results..." with it).</summary>
        void RoundEnd(bool win)
        {
            if (_game == null || _reported) return;
            _reported = true;
            if (_winner != null)
            {
                ShowResult();
            }
            else if (_hosting)
            {
                Report(HostNo, win);
            }
            else
            {
                Send(win ? "WIN" : "FAIL");
            }
        }

        /// <summary>The host hears how a side's round ended; the first win decides it, as do two time-outs.</summary>
        void Report(int side, bool win)
        {
            if (_winner != null || _results[side] != null) return;
            _results[side] = win;
            if (win)
            {
                Decide(side);
            }
            else if (_results[1 - side] == false)
            {
                Decide(NoWinner);
            }
        }

        void Decide(int winner)
        {
            if (winner != NoWinner) _players[winner].Score++;
            Send("RESULT " + winner + " " + _players[ClientNo].Score + " " + _players[HostNo].Score);
            Decided(winner);
        }

        void Decided(int winner)
        {
            _winner = winner;
            if (!_ma.GameEnd)
            {
                // The other side won while this one still plays: the round ends here, and the
                // result follows the reveal.
                _reported = true;
                _ma.MultiPlayEndRound(false, "", ShowResult)();
            }
            else if (_reported)
            {
                ShowResult();
            }
            // Otherwise this device's round is ending already, and RoundEnd shows the result.
        }

        void ShowResult()
        {
            string winnerName = _winner == NoWinner ? "none" : _players[_winner.Value].Name;
            var view = new MultiplayResView(_ma, 0, _players, winnerName);
            _ma.ShowPopUp(view);
            view.FindViewById<Button>(Resource.Id.btnClose).Click += delegate { Ready(Me); };
        }

        /// <summary>A side has closed the result; the host starts the next round once both have.</summary>
        void Ready(int side)
        {
            if (_winner == null || _ready[side]) return;
            _ready[side] = true;
            if (side == Me)
            {
                if (!_hosting) Send("NEXT");
                if (!_hosting || !_ready[ClientNo]) _ma.ShowProgreeView("waiting for next round...", true);
            }
            if (_hosting && _ready[ClientNo] && _ready[HostNo])
            {
                StartHostRound(NextColorNo());
            }
        }

        public void ShowConfirmEndGamePopup(Action afterOK)
        {
            _ma.ShowPopUpDialog("", "Do you want to end this game?", showOK: true, afterOK: afterOK, showCancel: true, okText: "Yes", cancelText: "No");
        }

        /// <summary>Ends the game on both devices.</summary>
        public void EndGame()
        {
            Send("END");
            Close();
        }

        /// <summary>The other device ended the game, or the link broke: back to the menu.</summary>
        void PeerEnded()
        {
            Close();
            _ma.SetVisibleWhiteCover(false, false, "#E6F4F4F4");
            _ma.ClearPopupFrameLayout();
            _ma.ShowGameMenu(false);
        }

        void Close()
        {
            // A round still running stops with the game.
            if (_game != null) _ma.StopTimer();
            _connection?.Close();
            _connection = null;
            _server?.Close();
            _server = null;
            _hosting = false;
            _players = null;
            _game = null;
        }

        /// <summary>A host still waiting for its client listens again if its listener has gone.</summary>
        public void ResumeService()
        {
            if (_hosting && _server == null && _connection == null) Listen();
        }

        static string Digits(IEnumerable<int> numbers)
        {
            return string.Concat(numbers);
        }

        static List<int> Numbers(string digits)
        {
            return digits.Select(d => d - '0').ToList();
        }
    }
}

/*
 * Holds PopupView, the base for these popups, and ScanDeviceView, which lets a player pick a
 * Bluetooth device to connect to. PopupView keeps the context as a MainActivity and, when hidden,
 * detaches itself from its parent and resets the activity's white cover. ScanDeviceView lists
 * bonded devices at once and, on a scan, fills a second list from broadcasts caught by its nested
 * Receiver. That Receiver is registered while inflating and unregistered in HideView. Tapping a
 * device row cancels discovery and connects the activity's BlueToothGameManager to the row's
 * address.
 */
using System;
using Android.Content;
using Android.Views;
using Android.Bluetooth;
using Java.Util;
using Android.Widget;
using Android.Util;
using Android.Runtime;
using MasterMindCrazy.Core;
using Android.Graphics;

namespace MasterMindCrazy
{
    public class PopupView : LinearLayout
    {
        /// <summary>
        /// Null when the context is not a MainActivity; subclasses use it for the activity's hooks
        /// and managers.
        /// </summary>
        protected MainActivity _ma;

        public PopupView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            this.SetMainActivity(context);
        }

        public PopupView(Context context) : base(context)
        {
            this.SetMainActivity(context);
        }

        protected virtual void HideView()
        {
            // Removal from the parent is skipped when there is none, but the white cover call runs
            // either way.
            var parentView = this.Parent as ViewGroup;
            if (parentView != null)
                parentView.RemoveView(this);
            _ma.SetVisibleWhiteCover(false, false, "#E6F4F4F4");
        }

        private void SetMainActivity(Context context)
        {
            _ma = context as MainActivity;
        }
    }
    public class ScanDeviceView : PopupView
    {
        private const string TAG = "DeviceListActivity";
        private const bool Debug = true;

        public const string EXTRA_DEVICE_ADDRESS = "device_address";

        BluetoothAdapter btAdapter;
        /// <summary>
        /// This view's own lists; the nested Receiver reaches them through its parent.
        /// </summary>
        private ArrayAdapter<string> pairedDevicesArrayAdapter;
        private ArrayAdapter<string> newDevicesArrayAdapter;

        private void InflateLayout(Context context)
        {
            var inflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);

            View v = inflater.Inflate(Resource.Layout.Scan_Device, this);

            var btnScanDevice = v.FindViewById<Button>(Resource.Id.btnScanDevice);
            btnScanDevice.Click += delegate (object sender, EventArgs e)
            {
                DoDiscovery();
                (sender as View).Visibility = ViewStates.Gone;
            };
            pairedDevicesArrayAdapter = new ArrayAdapter<string>(context, Resource.Layout.Device_Name);
            newDevicesArrayAdapter = new ArrayAdapter<string>(context, Resource.Layout.Device_Name);

            var newDevicesListView = FindViewById<ListView>(Resource.Id.newDevicesListView);
            newDevicesListView.Adapter = newDevicesArrayAdapter;
            newDevicesListView.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs>(DeviceListClick);

            var pairedListView = FindViewById<ListView>(Resource.Id.pairedListView);
            pairedListView.Adapter = pairedDevicesArrayAdapter;
            pairedListView.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs>(DeviceListClick);

            // One receiver serves both filters, and the single UnregisterReceiver in HideView
            // removes both registrations. HideView must therefore run only once per inflation,
            // because unregistering a receiver that is not registered throws.
            receiver = new Receiver(this);
            var filter = new IntentFilter(BluetoothDevice.ActionFound);

            this.Context.RegisterReceiver(receiver, filter);

            filter = new IntentFilter(BluetoothAdapter.ActionDiscoveryFinished);

            this.Context.RegisterReceiver(receiver, filter);

            btAdapter = BluetoothAdapter.DefaultAdapter;

            var pairedDevices = btAdapter.BondedDevices;

            // With no bonded devices a single none_paired text row is added, so this list is never
            // empty.
            if (pairedDevices.Count > 0)
            {
                foreach (var device in pairedDevices)
                {
                    pairedDevicesArrayAdapter.Add(device.Name + "\n" + device.Address);
                }
            }
            else
            {
                String noDevices = Resources.GetText(Resource.String.none_paired);
                pairedDevicesArrayAdapter.Add(noDevices);
            }

            // More than three rows, for example four bonded devices, fix the paired list to the
            // lyDeviceHeightSmall height; three or fewer keep the layout's own sizing.
            if (pairedDevicesArrayAdapter.Count > 3)
            {
                pairedListView.LayoutParameters = GetListViewFixedLayout();
            }

            //After dialog close
            _ma.AfterDialogClose = delegate 
            {
                HideView();
                _ma.ShowGameMenu(false);
            };
        }

        public ScanDeviceView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            InflateLayout(context);
        }

        public ScanDeviceView(Context context) : base(context)
        {
            InflateLayout(context);
        }

        /// <summary>
        /// Any running scan is cancelled once the base has removed the view.
        /// </summary>
        protected override void HideView()
        {
            base.HideView();
            if (btAdapter != null)
            {
                btAdapter.CancelDiscovery();
            }
            this.Context.UnregisterReceiver(receiver);
        }

        /// <summary>
        /// Called by the receiver when discovery finishes. It restores the title, shows again the
        /// scan button hidden on click, and hides the progress layout that DoDiscovery showed.
        /// </summary>
        public void UpdateDiscoveryResult()
        {
            FindViewById<Android.Widget.TextView>(Resource.Id.select_device).Text = this.Context.Resources.GetString(Resource.String.title_available_devices);
            var btnScanDevice = FindViewById<Button>(Resource.Id.btnScanDevice);
            btnScanDevice.Visibility = ViewStates.Visible;
            FindViewById<View>(Resource.Id.lyProgress).Visibility = ViewStates.Gone;
        }

        private void DoDiscovery()
        {
            Log.Debug(TAG, "doDiscovery()");

            // Indicate scanning in the title
            this.FindViewById<View>(Resource.Id.lyProgress).Visibility = ViewStates.Visible;

            // Clear the Other devices list.
            newDevicesArrayAdapter.Clear();

            FindViewById<Android.Widget.TextView>(Resource.Id.select_device).Text = this.Context.Resources.GetString(Resource.String.scanning);

            // If we're already discovering, stop it
            if (btAdapter.IsDiscovering)
            {
                // An ongoing scan is cancelled so that StartDiscovery below begins a fresh one for
                // the cleared list.
                btAdapter.CancelDiscovery();
            }

            // Request discover from BluetoothAdapter
            btAdapter.StartDiscovery();
        }

        /// <summary>
        /// Forwards Bluetooth broadcasts to the owning view. Found devices are added only when not
        /// bonded, since bonded ones already appear in the paired list. When discovery finishes, an
        /// empty list gets one none_found row before the view's controls are restored.
        /// </summary>
        public class Receiver : BroadcastReceiver
        {
            ScanDeviceView _parent;

            public Receiver(ScanDeviceView parent)
            {
                this._parent = parent;
            }

            public override void OnReceive(Context context, Intent intent)
            {
                var action = intent.Action;

                if (action == BluetoothDevice.ActionFound)
                {
                    var device =
                            (BluetoothDevice)intent.GetParcelableExtra(BluetoothDevice.ExtraDevice);
                    if (device.BondState != Bond.Bonded)
                    {
                        _parent.newDevicesArrayAdapter.Add(device.Name + "\n" + device.Address);
                    }
                }
                else if (action == BluetoothAdapter.ActionDiscoveryFinished)
                {
                    if (_parent.newDevicesArrayAdapter.Count == 0)
                    {
                        String noDevices = _parent.Resources.GetText(Resource.String.none_found);
                        _parent.newDevicesArrayAdapter.Add(noDevices);
                    }
                    _parent.UpdateDiscoveryResult();
                }
            }
        }
        Receiver receiver;

        /// <summary>
        /// Builds full-width layout parameters with the fixed small height, read in pixels from
        /// resources.
        /// </summary>
        private LinearLayout.LayoutParams GetListViewFixedLayout()
        {
            var height = this.Resources.GetDimensionPixelSize(Resource.Dimension.lyDeviceHeightSmall);
            return new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, height);
        }

        void DeviceListClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // Discovery stops before the row is read, even for rows that are then ignored.
            btAdapter.CancelDiscovery();

            //Gets serverMac
            TextView info = (TextView)e.View;
            var s = info.Text;
            // A device row is its name, a line break and a 17-character MAC such as
            // "00:11:22:33:44:55"; rows without one, like the "none" texts, are ignored.
            if (!s.Contains("\n"))
                return;
            var serverMac = s.Substring(s.Length - 17);//Gets bluettoth MAC only

            _ma.BlueToothGameManager.Connect(serverMac);
        }
    }
}

using Android.App;
using Android.OS;
using MasterMindCrazy;
using System.Threading.Tasks;
using Android.Content.PM;
using Android.Content.Res;
using Android.Content;
using Android.Util;

/// <summary>
/// NoHistory drops the splash from the back stack once MainActivity starts, so Back from the game
/// never returns here.
/// </summary>
[Activity(Theme = "@style/MyTheme.Splash", MainLauncher = true, NoHistory = true, ScreenOrientation = ScreenOrientation.SensorPortrait, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
public class SplashActivity : Activity
{
    static readonly string TAG = "X:" + typeof(SplashActivity).Name;

    /// <summary>
    /// Left empty so Back cannot close the splash while the delay runs.
    /// </summary>
    public override void OnBackPressed() { }

    protected override void OnResume()
    {
        base.OnResume();

        // OnResume runs again after each pause, so every resume starts another delayed launch;
        // MainActivity's SingleTask launch mode brings its one instance forward on a second start.
        Task startupWork = new Task(() => { SimulateStartup(); });
        startupWork.Start();
    }

    async void SimulateStartup()
    {
        Log.Debug(TAG, "Starting MainActivity.");
        await Task.Delay(2000); // Simulate a bit of startup work.
        // Runs on a thread-pool continuation, not the UI thread; StartActivity is called from
        // there.
        StartActivity(new Intent(Application.Context, typeof(MainActivity)));
    }
}

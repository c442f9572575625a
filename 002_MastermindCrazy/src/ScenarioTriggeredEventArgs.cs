/*
 * Event data carrying which ScenarioEnum value was triggered, set in the constructor and settable
 * afterwards.
 */
using Android.Content;
using Android.Views;
using Android.Util;
using MasterMindCrazy.Core.Scenarios;
using MasterMindCrazy.Core;
using Android.Content.Res;
using MasterMindCrazy.Core.Commons;

namespace MasterMindCrazy
{
    public class ScenarioTriggeredEventArgs
    {
        public ScenarioEnum Scenario { get; set; }

        public ScenarioTriggeredEventArgs(ScenarioEnum scenario)
        {
            this.Scenario = scenario;
        }
    }
}

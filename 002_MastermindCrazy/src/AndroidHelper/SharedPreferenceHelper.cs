/*
 * Reads and writes app settings as static calls on the default SharedPreferences of the given
 * Context. Each enum setting is stored as its integer value under a fixed string key and cast back
 * to the enum on read. Each Save method opens an editor, writes a single key and commits before
 * returning. A getter and its saver must use the same key string.
 */
using Android.Content;
using Android.Preferences;
using MasterMindCrazy.Core.Commons;
using System.Text;

namespace MastermindCrazy.AndroidHelper
{
    public class SharedPreferenceHelper
    {
        /// <summary>
        /// A missing key reads as 0, so the result is (AdsStatus)0. Renumbering enum members would
        /// change how values already stored are read back.
        /// </summary>
        public static AdsStatus GetAdsStatus(Context c)
        {
            return (AdsStatus)PreferenceManager.GetDefaultSharedPreferences(c).GetInt("AdsStatus", 0);
        }

        public static void SaveAdsStatus(Context c, AdsStatus adsStatus)
        {
            var editor = PreferenceManager.GetDefaultSharedPreferences(c).Edit();
            editor.PutInt("AdsStatus", (int)adsStatus);
            // Commit writes synchronously on the calling thread, unlike Apply, so the value is
            // saved before this method returns.
            editor.Commit();
        }

        public static TrainModeStatus GetTrainModeStatus(Context c)
        {
            return (TrainModeStatus)PreferenceManager.GetDefaultSharedPreferences(c).GetInt("TrainModeStatus", 0);
        }

        public static void SaveTrainModeStatus(Context c, TrainModeStatus trainModeStatus)
        {
            var editor = PreferenceManager.GetDefaultSharedPreferences(c).Edit();
            editor.PutInt("TrainModeStatus", (int)trainModeStatus);
            editor.Commit();
        }

        public static AnimalIconStatus GetAnimalIconStatus(Context c)
        {
            return (AnimalIconStatus)PreferenceManager.GetDefaultSharedPreferences(c).GetInt("AnimalIconStatus", 0);
        }

        public static void SaveAnimalIconStatus(Context c, AnimalIconStatus animalIconStatus)
        {
            var editor = PreferenceManager.GetDefaultSharedPreferences(c).Edit();
            editor.PutInt("AnimalIconStatus", (int)animalIconStatus);
            editor.Commit();
        }

        public static MultiplayFullFeatureStatus GetMultiplayFFeatureStatus(Context c)
        {
            // The stored key is "MplayFFeatureStatus", not the method name; the saver below must
            // keep this exact string or saved values stop being found.
            return (MultiplayFullFeatureStatus)PreferenceManager.GetDefaultSharedPreferences(c).GetInt("MplayFFeatureStatus", 0);
        }

        public static void SaveMultiplayFFeatureStatus(Context c, MultiplayFullFeatureStatus mplayerFFeatureStatus)
        {
            var editor = PreferenceManager.GetDefaultSharedPreferences(c).Edit();
            editor.PutInt("MplayFFeatureStatus", (int)mplayerFFeatureStatus);
            editor.Commit();
        }

        /// <summary>
        /// RateMeShown and RateMeScore only have Save methods in this class; anything reading them
        /// must use these keys.
        /// </summary>
        public static void SaveRateMeShown(Context c, bool ratemeShown)
        {
            var editor = PreferenceManager.GetDefaultSharedPreferences(c).Edit();
            editor.PutBoolean("RateMeShown", ratemeShown);
            editor.Commit();
        }

        public static void SaveRateMeScore(Context c, int ratemeScore)
        {
            var editor = PreferenceManager.GetDefaultSharedPreferences(c).Edit();
            editor.PutInt("RateMeScore", ratemeScore);
            editor.Commit();
        }

        public static string GetPlayerName(Context c)
        {
            // Returns an empty string, not null, when no player name has been saved yet.
            return PreferenceManager.GetDefaultSharedPreferences(c).GetString("PlayerName", "");
        }

        public static void SavePlayerName(Context c, string playerName)
        {
            var editor = PreferenceManager.GetDefaultSharedPreferences(c).Edit();
            editor.PutString("PlayerName", playerName);
            editor.Commit();
        }
    }
}

/*
 * Wires the Facebook share and like widgets to values from the app's string resources. The share
 * button gets link content pointing at the app URL. It also gets a FacebookCallback registered
 * with the activity's CallbackManager, so share results come back through the activity and
 * successes are tracked in analytics.
 */
using Android.Net;
using Xamarin.Facebook.Share.Model;
using Xamarin.Facebook.Share.Widget;

namespace MasterMindCrazy
{
    public class FacebookHelper
    {
        private MainActivity _ma;

        public FacebookHelper(MainActivity ma)
        {
            _ma = ma;
        }

        public void SetLinkContentToShareButton(ShareButton sbtn)
        {
            var shareContent = new ShareLinkContent.Builder()
                  .SetContentUrl(Uri.Parse(_ma.Resources.GetString(Resource.String.MastermindCrazyAppURL))) as ShareLinkContent.Builder;
            var theContent = shareContent.Build();
            sbtn.RegisterCallback(_ma.CallbackManager, new FacebookCallback<Xamarin.Facebook.Share.SharerResult>(_ma));
            sbtn.ShareContent = theContent;
        }

        public void SetLikeAppPageButton(LikeView likeView)
        {

            likeView.SetLikeViewStyle(LikeView.Style.Button);
            likeView.SetObjectIdAndType(_ma.Resources.GetString(Resource.String.MastermindCrazyAppPageId), LikeView.ObjectType.Page);
        }
    }
}

/*
 * Shows an OK-only alert dialog titled with the caption or the app name; the Activity overload
 * posts it to the UI thread.
 */
using Android.Content;
using Android.Widget;

namespace Nash.Droid {
	public static class Utility {
		public static void ShowMessage(Context context, string message = null, string caption = null) {
			var alert = new Android.App.AlertDialog.Builder(context).SetPositiveButton("OK", (e, r) => { }).SetTitle(caption ?? context.GetString (Resource.String.app_name));
			if (!string.IsNullOrWhiteSpace(message)) {
				alert.SetMessage(message);
			}
			else {
				// A null or whitespace message falls back to a string resource.
				alert.SetMessage(Resource.String.NotTesting);
			}
			alert.Show();
		}

		public static void ShowMessage(Android.App.Activity uiActivity, string message = null, string caption = null) {
			// The cast selects the Context overload; without it, the Activity overload would call
			// itself forever.
			uiActivity.RunOnUiThread(() => ShowMessage ((Context)uiActivity, message, caption));
		}
	}
}

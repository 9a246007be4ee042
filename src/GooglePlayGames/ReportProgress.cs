/*
 * Callback signature for reporting progress on an identified item, with a bool result callback.
 */
using System;

namespace GooglePlayGames
{
	internal delegate void ReportProgress(string id, double progress, Action<bool> callback);
}

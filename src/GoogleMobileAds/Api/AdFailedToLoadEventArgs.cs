/*
 * Event arguments holding one settable string Message, for EventArgs-based handlers.
 */
using System;
namespace GoogleMobileAds.Api
{
    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message { get; set; }
    }
}

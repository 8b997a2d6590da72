/*
 * Broadcasts menu commands as MenuEvent values to every subscriber of one shared MenuController.
 * Publishers such as FileLoadHandler call MenuEventNotify, which runs all handlers in turn on the
 * caller's thread. Subscriptions are added and removed with the same lock-free compare-and-swap
 * loop that the data event classes use.
 */
using System;
using System.Collections.Generic;

namespace 미세먼지뷰어_RF_Ver2.LibUtils
{
    /// <summary>
    /// Menu commands: OPEN / CLOSE (slide menu), CONNECT / DISCONN (serial), ZOOMIN / ZOOMOUT
    /// (chart), LOAD_LOG (a log was loaded) and LOGPLAY (its replay started).
    /// </summary>
    public enum MenuEvent
    {
        /// <summary>
        /// FileLoadHandler.OpenFile sends this only after ReadLog has accepted a file and refilled
        /// its list.
        /// </summary>
        LOAD_LOG,
        OPEN,
        CLOSE,
        CONNECT,
        DISCONN,
        ZOOMIN,
        ZOOMOUT,
        LOGPLAY,
    }
    public delegate void MenuEventHandler(MenuEvent mEvent);
    /// <summary>
    /// Menu Event
    /// </summary>
    public class MenuController
    {
        public static readonly MenuController Instance = new MenuController();

        private MenuEventHandler mEventReceiver;
        /// <summary>
        /// The loop retries whenever another thread changes mEventReceiver between the read and the
        /// CompareExchange, so a concurrent subscription is not lost.
        /// </summary>
        public event MenuEventHandler MenuHandler
        {
            add
            {
                MenuEventHandler handler = null;
                MenuEventHandler oldHandler = mEventReceiver;
                MenuEventHandler newHandler;
                do
                {
                    handler = oldHandler;
                    newHandler = (MenuEventHandler)System.Delegate.Combine(handler, value);
                    oldHandler = System.Threading.Interlocked.CompareExchange(ref mEventReceiver, newHandler, handler);
                }
                while (oldHandler != handler);
            }
            remove
            {
                MenuEventHandler handler = null;
                MenuEventHandler oldHandler = mEventReceiver;
                MenuEventHandler newHandler;
                do
                {
                    handler = oldHandler;
                    newHandler = (MenuEventHandler)System.Delegate.Remove(handler, value);
                    oldHandler = System.Threading.Interlocked.CompareExchange(ref mEventReceiver, newHandler, handler);
                }
                while (oldHandler != handler);
            }
        }

        /// <summary>
        /// With no subscriber the field is null and this throws. When called from OpenFile, that
        /// exception is caught there and OpenFile returns false.
        /// </summary>
        public void MenuEventNotify(MenuEvent mEvent)
        {
            mEventReceiver(mEvent);
        }
    }
}

/*
 * Carries dust readings and playback indexes between parts of the program through three
 * process-wide broadcast points. DustValue holds one reading. The serial receiver builds one from
 * each complete line and hands it to DateEventHandler.Instance, which passes it to every
 * subscriber. UserScrollChangeEventHandler and DataPlayEventHandler do the same with an int index.
 * Each class keeps its subscribers in one multicast delegate field, which add and remove swap
 * without locks, and each notify method calls that field directly.
 */
using System;
using System.Collections.Generic;

namespace 미세먼지뷰어_RF_Ver2.LibUtils
{
    /// <summary>
    /// One reading: two PM25/PM10 pairs, the time text, and an optional position and altitude. Both
    /// parsers in this program fill only the first pair and set the second to -1.
    /// </summary>
    public class DustValue
    {
        public int PM25_1;
        public int PM10_1;
        public int PM25_2;
        public int PM10_2;
        /// <summary>
        /// Holds the raw text of the line's first field; it is not parsed into a date.
        /// </summary>
        public string ReceivedTime;
        public string GpsPos;//gps 좌표
        public int Alt;//gps고도 


        /// <summary>
        /// Leaves GpsPos null and Alt 0; the log reader uses this constructor for lines that have
        /// no position field.
        /// </summary>
        public DustValue(int p25_1, int p10_1, int p25_2, int p10_2, string t)
        {
            PM25_1 = p25_1;
            PM10_1 = p10_1;
            PM25_2 = p25_2;
            PM10_2 = p10_2;
            ReceivedTime = t;
        }

        public DustValue(int p25_1, int p10_1, int p25_2, int p10_2, string t, string gpsPos, int alt)
        {
            PM25_1 = p25_1;
            PM10_1 = p10_1;
            PM25_2 = p25_2;
            PM10_2 = p10_2;
            ReceivedTime = t;
            GpsPos = gpsPos;
            Alt = alt;
        }
    }

    public delegate void DataEventHandler(DustValue d);
    public delegate void PlayEventHandler(int index);

    /// <summary>
    /// 데이터 송신 이벤트
    /// </summary>
    public class DateEventHandler
    {
        /// <summary>
        /// Publishers and subscribers must share this instance, because a separately created object
        /// keeps its own subscriber list.
        /// </summary>
        public static readonly DateEventHandler Instance = new DateEventHandler();

        private DataEventHandler mEventReceiver;
        /// <summary>
        /// Subscribing reads the current delegate, combines the new handler with it, and stores the
        /// result only if the field still holds what was read. If another thread changed the field
        /// in the meantime, CompareExchange returns the newer value and the loop retries from it.
        /// Combining with a null field yields just the new handler.
        /// </summary>
        public event DataEventHandler DataHandler
        {
            add
            {
                DataEventHandler handler = null;
                DataEventHandler oldHandler = mEventReceiver;
                DataEventHandler newHandler;
                do
                {
                    handler = oldHandler;
                    newHandler = (DataEventHandler)System.Delegate.Combine(handler, value);
                    oldHandler = System.Threading.Interlocked.CompareExchange(ref mEventReceiver, newHandler, handler);
                }
                while (oldHandler != handler);
            }
            // Uses the same retry loop with Delegate.Remove. Removing a handler that was never
            // added leaves the list unchanged, and removing the last one sets the field back to
            // null.
            remove
            {
                DataEventHandler handler = null;
                DataEventHandler oldHandler = mEventReceiver;
                DataEventHandler newHandler;
                do
                {
                    handler = oldHandler;
                    newHandler = (DataEventHandler)System.Delegate.Remove(handler, value);
                    oldHandler = System.Threading.Interlocked.CompareExchange(ref mEventReceiver, newHandler, handler);
                }
                while (oldHandler != handler);
            }
        }

        /// <summary>
        /// Runs every subscriber in turn on the caller's thread, which for serial data is the
        /// port's event thread. With no subscriber the field is null and the call throws
        /// NullReferenceException.
        /// </summary>
        public void DataEventNotify(DustValue d)
        {
            mEventReceiver(d);
        }


    }
    /// <summary>
    /// VD 스크롤바 유저 변경 이벤트 핸들러
    /// </summary>
    public class UserScrollChangeEventHandler
    {
        /// <summary>
        /// Uses the same singleton and lock-free subscription scheme as DateEventHandler, but
        /// passes an int index.
        /// </summary>
        public static readonly UserScrollChangeEventHandler Instance = new UserScrollChangeEventHandler();
        private PlayEventHandler mEventReceiver;
        public event PlayEventHandler DataHandler
        {
            add
            {
                PlayEventHandler handler = null;
                PlayEventHandler oldHandler = mEventReceiver;
                PlayEventHandler newHandler;
                do
                {
                    handler = oldHandler;
                    newHandler = (PlayEventHandler)System.Delegate.Combine(handler, value);
                    oldHandler = System.Threading.Interlocked.CompareExchange(ref mEventReceiver, newHandler, handler);
                }
                while (oldHandler != handler);
            }
            remove
            {
                PlayEventHandler handler = null;
                PlayEventHandler oldHandler = mEventReceiver;
                PlayEventHandler newHandler;
                do
                {
                    handler = oldHandler;
                    newHandler = (PlayEventHandler)System.Delegate.Remove(handler, value);
                    oldHandler = System.Threading.Interlocked.CompareExchange(ref mEventReceiver, newHandler, handler);
                }
                while (oldHandler != handler);
            }
        }
        /// <summary>
        /// Throws NullReferenceException when nothing has subscribed.
        /// </summary>
        public void DataEventNotify(int index)
        {
            mEventReceiver(index);
        }
    }

    public class DataPlayEventHandler
    {
        /// <summary>
        /// This instance is separate from UserScrollChangeEventHandler, so subscribers of one never
        /// receive the other's index.
        /// </summary>
        public static readonly DataPlayEventHandler Instance = new DataPlayEventHandler();
        private PlayEventHandler mEventReceiver;
        public event PlayEventHandler DataHandler
        {
            add
            {
                PlayEventHandler handler = null;
                PlayEventHandler oldHandler = mEventReceiver;
                PlayEventHandler newHandler;
                do
                {
                    handler = oldHandler;
                    newHandler = (PlayEventHandler)System.Delegate.Combine(handler, value);
                    oldHandler = System.Threading.Interlocked.CompareExchange(ref mEventReceiver, newHandler, handler);
                }
                while (oldHandler != handler);
            }
            remove
            {
                PlayEventHandler handler = null;
                PlayEventHandler oldHandler = mEventReceiver;
                PlayEventHandler newHandler;
                do
                {
                    handler = oldHandler;
                    newHandler = (PlayEventHandler)System.Delegate.Remove(handler, value);
                    oldHandler = System.Threading.Interlocked.CompareExchange(ref mEventReceiver, newHandler, handler);
                }
                while (oldHandler != handler);
            }
        }
        /// <summary>
        /// Needs at least one subscriber, as with the other notify methods.
        /// </summary>
        public void DataEventNotify(int index)
        {
            mEventReceiver(index);
        }
    }






}

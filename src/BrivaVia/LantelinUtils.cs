/*
 * Helpers for turning second counts into clock-style strings, for comparing two dates by calendar
 * fields and for formatting amounts with separators. All methods are independent of each other and
 * hold no state.
 */
using UnityEngine;
using System;

namespace BrivaVia
{
	public class LantelinUtils : MonoBehaviour 
	{

		/// <summary>
		/// Returned instead of a time whenever the input is negative.
		/// </summary>
		string timeNone = "--:--";

		/// <summary>
		/// 3725 seconds gives "01:02:05"; at one day or more a days field is added, so 90061 gives
		/// "01:01:01:01".
		/// </summary>
		public string GetFormattedTime(int seconds)
		{
			if (seconds < 0)
			{
				return timeNone;
			}
			TimeSpan timeSpan = new TimeSpan (0, 0, seconds);
			if (timeSpan.Days > 0)
			{
				return string.Format ("{0:00}:{1:00}:{2:00}:{3:00}", timeSpan.Days, timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds);
			}
			return string.Format ("{0:00}:{1:00}:{2:00}", timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds);		
		}

		/// <summary>
		/// Days are folded into the hours field, so 90061 seconds gives "25:01:01".
		/// </summary>
		public string GetFormattedTime_Hours(int seconds)
		{
			if (seconds < 0)
			{
				return timeNone;
			}
			TimeSpan timeSpan = new TimeSpan (0, 0, seconds);
			return string.Format ("{0:00}:{1:00}:{2:00}", timeSpan.Days * 24 + timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds);	
		}

		/// <summary>
		/// Days and hours are folded into minutes, so 3725 seconds gives "62:05".
		/// </summary>
		public string GetFormattedTime_Minutes(int seconds)
		{
			if (seconds < 0)
			{
				return timeNone;
			}
			TimeSpan timeSpan = new TimeSpan (0, 0, seconds);
			return string.Format ("{0:00}:{1:00}", timeSpan.Days * 24 * 60 + timeSpan.Hours * 60 + timeSpan.Minutes, timeSpan.Seconds);	
		}

		/// <summary>
		/// Compares calendar fields, not elapsed time: 31 January to 1 February is true, while 1 to
		/// 31 January is false. Any month earlier or equal gives false.
		/// </summary>
		public bool IsAtLeastNextMonth(DateTime futureEvent, DateTime pastEvent)
		{
			if (pastEvent.Year < futureEvent.Year)
			{
				return true;
			}
			if (pastEvent.Year > futureEvent.Year)
			{
				return false;
			}

			if (pastEvent.Month < futureEvent.Month)
			{
				return true;
			}
			if (pastEvent.Month > futureEvent.Month)
			{
				return false;
			}

			return false;
		}

		/// <summary>
		/// Same cascade down to the day: 23:59 to 00:01 on the next day is true, two times on the
		/// same day are false.
		/// </summary>
		public bool IsAtLeastNextDay(DateTime futureEvent, DateTime pastEvent)
		{
			if (pastEvent.Year < futureEvent.Year)
			{
				return true;
			}
			if (pastEvent.Year > futureEvent.Year)
			{
				return false;
			}

			if (pastEvent.Month < futureEvent.Month)
			{
				return true;
			}
			if (pastEvent.Month > futureEvent.Month)
			{
				return false;
			}

			if (pastEvent.Day < futureEvent.Day)
			{
				return true;
			}
			if (pastEvent.Day > futureEvent.Day)
			{
				return false;
			}

			return false;
		}

		/// <summary>
		/// Cascade down to the hour; times within the same hour give false, 10:59 to 11:00 gives
		/// true.
		/// </summary>
		public bool IsAtLeastNextHour(DateTime futureEvent, DateTime pastEvent)
		{
			if (pastEvent.Year < futureEvent.Year)
			{
				return true;
			}
			if (pastEvent.Year > futureEvent.Year)
			{
				return false;
			}

			if (pastEvent.Month < futureEvent.Month)
			{
				return true;
			}
			if (pastEvent.Month > futureEvent.Month)
			{
				return false;
			}

			if (pastEvent.Day < futureEvent.Day)
			{
				return true;
			}
			if (pastEvent.Day > futureEvent.Day)
			{
				return false;
			}

			if (pastEvent.Hour < futureEvent.Hour)
			{
				return true;
			}
			if (pastEvent.Hour > futureEvent.Hour)
			{
				return false;
			}

			return false;
		}

		/// <summary>
		/// Cascade down to the minute; seconds are ignored, so 10:00:59 to 10:01:00 gives true.
		/// </summary>
		public bool IsAtLeastNextMinute(DateTime futureEvent, DateTime pastEvent)
		{
			if (pastEvent.Year < futureEvent.Year)
			{
				return true;
			}
			if (pastEvent.Year > futureEvent.Year)
			{
				return false;
			}

			if (pastEvent.Month < futureEvent.Month)
			{
				return true;
			}
			if (pastEvent.Month > futureEvent.Month)
			{
				return false;
			}

			if (pastEvent.Day < futureEvent.Day)
			{
				return true;
			}
			if (pastEvent.Day > futureEvent.Day)
			{
				return false;
			}

			if (pastEvent.Hour < futureEvent.Hour)
			{
				return true;
			}
			if (pastEvent.Hour > futureEvent.Hour)
			{
				return false;
			}

			if (pastEvent.Minute < futureEvent.Minute)
			{
				return true;
			}
			if (pastEvent.Minute > futureEvent.Minute)
			{
				return false;
			}

			return false;
		}

		public bool ElapsedAtLeastXHours(DateTime futureEvent, DateTime pastEvent, int hoursElapsed)
		{
			// Unlike the calendar checks above, this uses real elapsed time; a futureEvent before
			// pastEvent gives a negative total.
			return futureEvent.Subtract (pastEvent).TotalHours >= hoursElapsed;
		}

		public string GetFormatedAmount(int amount)
		{
			// Digit grouping follows the current culture; 1234567 becomes "1,234,567" with English
			// settings.
			return string.Format ("{0:N0}", amount);
		}

	}
}

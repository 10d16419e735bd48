/*
 * Provides one shared clock whose Now returns a time fixed by SetNow, or else the system local
 * time, until ClearNow removes the fixed time.
 */
using System;

namespace PrideRel.Core.Provider
{
	public sealed class Clock
	{
		private Clock()
		{
			_now = DateTime.MinValue;
		}

		DateTime _now;

		public DateTime Now() 
		{ 
			// DateTime.MinValue marks no fixed time, so SetNow(DateTime.MinValue) acts like
			// ClearNow.
			if (_now == DateTime.MinValue) return DateTime.Now;
			else return _now;
		}
		public void SetNow(DateTime now)
		{
			_now = now;
		}
		public void ClearNow()
		{
			_now = DateTime.MinValue;
		}

		public static Clock Instance
		{
			get
			{
				return Nested.instance;
			}
		}

		private class Nested
		{
			static Nested() {}
			internal static readonly Clock instance = new Clock();
		}		
	}
}

using System;
using System.Threading;

namespace Brivalin.DalreTor.Plugin.Trading.Seqence
{


	/// <summary>
	/// Time stamp sequence. 
	/// </summary>
	public class DataTimeSequence : ISequence
	{
        #region Fields
        /// <summary>
        /// Builds yyyyMMddHHmmss from local time, e.g. 2024-03-05 09:07:02 gives "20240305090702".
        /// </summary>
        private const string sequenceFormat = "{0:0000}{1:00}{2:00}{3:00}{4:00}{5:00}";
		private long _count = 0;
		private int _number = 5;
		private string _numberFormat = "{6:00000}";
        #endregion

        #region Properties

        /// <summary>
        /// Sequent number has got.
        /// </summary>
        public int Number
		{
			set
			{
				// Values below 1 are ignored, but the format is still rebuilt from the current
				// _number.
				if( ! ( value < 1 ) )
				{
					_number = value;
				}
				string numberFormat = "";
				for( int i = 0 ; i < _number ; i++ )
				{
					numberFormat += "0";
				}
				// Placeholder {6} pads the counter to _number digits, e.g. 5 turns 42 into
				// "00042"; larger counts just grow longer.
				_numberFormat = "{6:" + numberFormat + "}";
			}
			get
			{
				return _number;
			}
		}
        #endregion

        #region Functions
        /// <summary>
        /// Get id. 
        /// </summary>
        /// <returns></returns>
        public string GetId()
		{
			DateTime dt = DateTime.Now;

			// The counter is global and never resets, so it keeps IDs within the same second
			// distinct.
			long count = Interlocked.Increment( ref _count );

			// The counter is padded to Number digits (5 until Number is set).
			return String.Format( sequenceFormat + _numberFormat,
				dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second, count );
        }
        #endregion


    }

}

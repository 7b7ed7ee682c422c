/*
 * Generates key strings of the form Instrument.pair.tenor.spreadType for every combination of the
 * Pairs, Tenors and SpreadTypes arrays, then appends the extra entries held in TempKey. Pairs are
 * stored with dots instead of slashes, matching the dotted pair inside each key.
 */
using System.Collections.Generic;

namespace Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.Models
{
    public class RicKey
    {
        public RicKey() { }
        private int _Order = 0;
        public int Order { get { return _Order; } set { _Order = value; } }
        
        private string _Instrument;
        public string Instrument { get { return _Instrument; } set { _Instrument = value; } }
        
        private string[] _tenors;
        public string[] SpreadTypes { get { return _spreadTypes; } set { _spreadTypes = value; } }
        public string[] Tenors { get { return _tenors; } set { _tenors = value; } }
     
        private string[] _Pairs;
        private IList<string> tempKey = new List<string>();
        /// <summary>
        /// Rewrites the given array's elements in place and keeps that same array, so the caller's
        /// array also ends up with dots.
        /// </summary>
        public string[] Pairs { get { return _Pairs; } set { string[] result = new string[] { }; result = value; for (int index = 0; index < result.Length; index++) { result[index] = result[index].Replace("/", "."); } _Pairs = result; } }

        private string[] _spreadTypes;
        public IList<string> TempKey { get { return tempKey;} set { tempKey = value; } }
        public string[] Keys {
            get { 
                string[] result = new string[tempKey.Count];
                int index = 0;
                // All three arrays must be non-null and non-empty; otherwise only the TempKey
                // entries are returned. With Instrument FX, Pairs {EUR.USD}, Tenors {ON, 1W},
                // SpreadTypes {S} and one TempKey entry X, the result has 1*2*1+1 = 3 items:
                // FX.EUR.USD.ON.S, FX.EUR.USD.1W.S and X.
                if (null != _Pairs && _Pairs.Length!=0 && null!=_tenors && _tenors.Length!=0 && null!=_spreadTypes && _spreadTypes.Length!=0) {
                    result = new string[_Pairs.Length * _tenors.Length * _spreadTypes.Length + tempKey.Count];
                    foreach (string spreadType in _spreadTypes) {
                        
                        foreach (string pair in _Pairs) {
                            foreach (string tenor in Tenors)
                            {
                                result[index] = Instrument + "." + pair+ "." + tenor + "." + spreadType;
                                index++;
                            } 
                        }
                    }
                }
                for (int index1 = index, index2 = 0; index1 < result.Length; index1++, index2++) { result[index1] = tempKey[index2]; }
                return result; 
            }
        }

    }
}

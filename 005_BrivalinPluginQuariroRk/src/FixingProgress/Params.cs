/*
 * Holds the settings for a fixing and revaluation view as instance fields. Twelve flags control
 * whether spot and points bid, ask and reval-rate values are visible or editable, and four more
 * flags cover result and quote visibility. Each flag is stored as raw text through a plain string
 * property and read as a bool through a matching Bool property that accepts only "true", "True" or
 * "T". Four text settings (batch service name, two form titles and the reval parameter string)
 * start with built-in defaults, and their getters never return null. Properties have no
 * dependencies on each other, so they can be set and read in any order.
 */
using System;

namespace Brivalin.Plugin.Quariro.Rk.FixingProgress
{
    /// <summary>
    /// Plain settings holder with no constructor logic; every flag field starts as null, so every
    /// Bool property reads false until its text is set.
    /// </summary>
    public class Params
    {
        /// <summary>
        /// Raw spot flag text, kept exactly as supplied; interpretation happens only in the Bool
        /// getters below.
        /// </summary>
        private string m_spotBidVisual;
        private string m_spotBidEditable;
        private string m_spotAskVisual;
        private string m_spotAskEditable;
        private string m_spotRevalRateVisual;
        private string m_spotRevalRateEditable;
          
        /// <summary>
        /// Raw points flag text, following the same storage and parsing rules as the spot fields.
        /// </summary>
        private string m_pointsBidVisual;
        private string m_pointsBidEditable;
        private string m_pointsAskVisual;
        private string m_pointsAskEditable;
        private string m_pointsRevalRateVisual;
        private string m_pointsRevalRateEditable;

        /// <summary>
        /// Built-in defaults that apply until a setter overwrites them. Setting null or "" does not
        /// bring a default back; the getters then yield "" instead.
        /// </summary>
        private string m_batchServiceName = "Points_Revaluation";
        private string m_CMTMFormTitleCN = "手动重估";
        private string m_CMTMFormTitleEN = "Revaluation";
        private string m_revalParams = "ExecuteCMTMReval";

        /// <summary>
        /// Raw visibility text for result and quote areas, with no editable counterpart; parsed by
        /// the last four Bool properties.
        /// </summary>
        private string m_spotRevalResultVisual;
        private string m_swapRevalResultVisual;
        private string m_spotQuotesVisual;
        private string m_pointsVisual;

        /// <summary>
        /// String properties store whatever text they are given, with no validation, so an
        /// unrecognised value such as "yes" is accepted here and read as false by the Bool
        /// property.
        /// </summary>
        public string SpotBidVisual
        {
            get { return m_spotBidVisual; }
            set { m_spotBidVisual = value; }
        }
        public string SpotBidEditable
        {
            get { return m_spotBidEditable; }
            set { m_spotBidEditable = value; }
        }

        public string SpotAskVisual
        {
            get { return m_spotAskVisual; }
            set { m_spotAskVisual = value; }
        }
        public string SpotAskEditable
        {
            get { return m_spotAskEditable; }
            set { m_spotAskEditable = value; }
        }

        public string SpotRevalRateVisual
        {
            get { return m_spotRevalRateVisual; }
            set { m_spotRevalRateVisual = value; }
        }
        public string SpotRevalRateEditable
        {
            get { return m_spotRevalRateEditable; }
            set { m_spotRevalRateEditable = value; }
        }

        public string PointsBidVisual
        {
            get { return m_pointsBidVisual; }
            set { m_pointsBidVisual = value; }
        }
        public string PointsBidEditable
        {
            get { return m_pointsBidEditable; }
            set { m_pointsBidEditable = value; }
        }

        public string PointsAskVisual
        {
            get { return m_pointsAskVisual; }
            set { m_pointsAskVisual = value; }
        }
        public string PointsAskEditable
        {
            get { return m_pointsAskEditable; }
            set { m_pointsAskEditable = value; }
        }

        public string PointsRevalRateVisual
        {
            get { return m_pointsRevalRateVisual; }
            set { m_pointsRevalRateVisual = value; }
        }
        public string PointsRevalRateEditable
        {
            get { return m_pointsRevalRateEditable; }
            set { m_pointsRevalRateEditable = value; }
        }

        /// <summary>
        /// Comparison is exact and case-sensitive: only "true", "True" and "T" give true, so
        /// "TRUE", "t", "1", " true" or "true " all give false. The IsNullOrEmpty test runs first
        /// so Equals is never called on null; null and "" both yield false.
        /// </summary>
        public bool SpotBidVisualBool
        {
            get
            {
                if (!string.IsNullOrEmpty(m_spotBidVisual) && (m_spotBidVisual.Equals("true") || m_spotBidVisual.Equals("True") || m_spotBidVisual.Equals("T")))
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Same parsing rule as SpotBidVisualBool, applied to the editable flag; visible and
        /// editable are read independently, so a field can be editable while its visible flag is
        /// false.
        /// </summary>
        public bool SpotBidEditableBool
        {
            get
            {
                if (!string.IsNullOrEmpty(m_spotBidEditable) && (m_spotBidEditable.Equals("true") || m_spotBidEditable.Equals("True") || m_spotBidEditable.Equals("T")))
                {
                    return true;
                }
                return false;
            }
        }
        public bool SpotAskVisualBool
        {
            get
            {
                if (!string.IsNullOrEmpty(m_spotAskVisual) && (m_spotAskVisual.Equals("true") || m_spotAskVisual.Equals("True") || m_spotAskVisual.Equals("T")))
                {
                    return true;
                }
                return false;
            }
        }
        public bool SpotAskEditableBool
        {
            get
            {
                if (!string.IsNullOrEmpty(m_spotAskEditable) && (m_spotAskEditable.Equals("true") || m_spotAskEditable.Equals("True") || m_spotAskEditable.Equals("T")))
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Reval-rate flags follow the same exact-match rule; a value like "False" or "F" is not a
        /// special case and simply falls through to false.
        /// </summary>
        public bool SpotRevalRateVisualBool
        {
            get
            {
                if (!string.IsNullOrEmpty(m_spotRevalRateVisual) && (m_spotRevalRateVisual.Equals("true") || m_spotRevalRateVisual.Equals("True") || m_spotRevalRateVisual.Equals("T"))) 
                {
                    return true;
                }
                return false;
            }
        }
        public bool SpotRevalRateEditableBool
        {
            get
            {
                if (!string.IsNullOrEmpty(m_spotRevalRateEditable) && (m_spotRevalRateEditable.Equals("true") || m_spotRevalRateEditable.Equals("True") || m_spotRevalRateEditable.Equals("T")))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Points flags mirror the spot set one for one, each with the same three accepted
        /// spellings.
        /// </summary>
        public bool PointsBidVisualBool
        {
            get
            {
                if (!string.IsNullOrEmpty(m_pointsBidVisual) && (m_pointsBidVisual.Equals("true") || m_pointsBidVisual.Equals("True") || m_pointsBidVisual.Equals("T")))
                {
                    return true;
                }
                return false;
            }
        }
        public bool PointsBidEditableBool
        {
            get
            {
                if (!string.IsNullOrEmpty(m_pointsBidEditable) && (m_pointsBidEditable.Equals("true") || m_pointsBidEditable.Equals("True") || m_pointsBidEditable.Equals("T")))
                {
                    return true;
                }
                return false;
            }
        }
        public bool PointsAskVisualBool
        {
            get
            {
                if (!string.IsNullOrEmpty(m_pointsAskVisual) && (m_pointsAskVisual.Equals("true") || m_pointsAskVisual.Equals("True") || m_pointsAskVisual.Equals("T")))
                {
                    return true;
                }
                return false;
            }
        }
        public bool PointsAskEditableBool
        {
            get
            {
                if (!string.IsNullOrEmpty(m_pointsAskEditable) && (m_pointsAskEditable.Equals("true") || m_pointsAskEditable.Equals("True") || m_pointsAskEditable.Equals("T")))
                {
                    return true;
                }
                return false;
            }
        }
        public bool PointsRevalRateVisualBool
        {
            get
            {
                if (!string.IsNullOrEmpty(m_pointsRevalRateVisual) && (m_pointsRevalRateVisual.Equals("true") || m_pointsRevalRateVisual.Equals("True") || m_pointsRevalRateVisual.Equals("T")))
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Last of the twelve bid/ask/reval-rate flags; like the others, it is computed on each
        /// read and caches nothing, so a later setter call takes effect at the next read.
        /// </summary>
        public bool PointsRevalRateEditableBool
        {
            get
            {
                if (!string.IsNullOrEmpty(m_pointsRevalRateEditable) && (m_pointsRevalRateEditable.Equals("true") || m_pointsRevalRateEditable.Equals("True") || m_pointsRevalRateEditable.Equals("T")))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// The getter replaces a null or empty value with "" and writes that back to the field, so
        /// callers always get a non-null string. Example: after BatchServiceName = null, reading
        /// returns "" and the field now holds "" rather than "Points_Revaluation".
        /// </summary>
        public string BatchServiceName { 
            get
            {
                if (string.IsNullOrEmpty(m_batchServiceName))
                {
                    m_batchServiceName = "";
                }
                return m_batchServiceName;
            }
            set { m_batchServiceName = value; }
        }
        /// <summary>
        /// Same null-to-empty rule as BatchServiceName; the default title text stays in place
        /// unless the setter overwrites it.
        /// </summary>
        public string CMTMFormTitleCN
        {
            get
            {
                if (string.IsNullOrEmpty(m_CMTMFormTitleCN))
                {
                    m_CMTMFormTitleCN = "";
                }
                return m_CMTMFormTitleCN;
            }
            set
            {
                m_CMTMFormTitleCN = value;
            }
        }
        /// <summary>
        /// Same rule as the other title; the two titles are stored separately, and setting one
        /// leaves the other unchanged.
        /// </summary>
        public string CMTMFormTitleEN
        {
            get
            {
                if (string.IsNullOrEmpty(m_CMTMFormTitleEN))
                {
                    m_CMTMFormTitleEN = "";
                }
                return m_CMTMFormTitleEN;
            }
            set
            {
                m_CMTMFormTitleEN = value;
            }
        }
        /// <summary>
        /// Defaults to "ExecuteCMTMReval"; as with the other text settings, an empty or null
        /// assignment reads back as "" rather than the default.
        /// </summary>
        public string RevalParams
        {
            get
            {
                if (string.IsNullOrEmpty(m_revalParams))
                {
                    m_revalParams = "";
                }
                return m_revalParams;
            }
            set
            {
                m_revalParams = value;
            }
        }

        /// <summary>
        /// Raw text for the result and quote visibility flags; stored unchanged and parsed only by
        /// the matching Bool properties.
        /// </summary>
        public string SpotRevalResultVisual
        {
            get { return m_spotRevalResultVisual; }
            set { m_spotRevalResultVisual = value; }
        }
        public string SwapRevalResultVisual
        {
            get { return m_swapRevalResultVisual; }
            set { m_swapRevalResultVisual = value; }
        }
        public string SpotQuotesVisual
        {
            get { return m_spotQuotesVisual; }
            set { m_spotQuotesVisual = value; }
        }
        public string PointsVisual
        {
            get { return m_pointsVisual; }
            set { m_pointsVisual = value; }
        }

        /// <summary>
        /// Uses the same exact-match parse as the bid/ask flags: null, empty or any spelling other
        /// than "true", "True" or "T" gives false.
        /// </summary>
        public bool SpotRevalResultVisualBool
        {
            get
            {
                if (!string.IsNullOrEmpty(m_spotRevalResultVisual) && (m_spotRevalResultVisual.Equals("true") || m_spotRevalResultVisual.Equals("True") || m_spotRevalResultVisual.Equals("T"))) 
                {
                    return true;
                }
                return false;
            }
        }
        public bool SwapRevalResultVisualBool
        {
            get
            {
                if (!string.IsNullOrEmpty(m_swapRevalResultVisual) && (m_swapRevalResultVisual.Equals("true") || m_swapRevalResultVisual.Equals("True") || m_swapRevalResultVisual.Equals("T"))) 
                {
                    return true;
                }
                return false;
            }
        }
        public bool SpotQuotesVisualBool
        {
            get
            {
                if (!string.IsNullOrEmpty(m_spotQuotesVisual) && (m_spotQuotesVisual.Equals("true") || m_spotQuotesVisual.Equals("True") || m_spotQuotesVisual.Equals("T"))) 
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Final visibility check for points; it follows the same rule, so a default instance hides
        /// this area until PointsVisual is set to an accepted spelling.
        /// </summary>
        public bool PointsVisualBool
        {
            get
            {
                if (!string.IsNullOrEmpty(m_pointsVisual) && (m_pointsVisual.Equals("true") || m_pointsVisual.Equals("True") || m_pointsVisual.Equals("T"))) 
                {
                    return true;
                }
                return false;
            }
        }       
    }
}

/*
 * Holds rating records as plain string bags, one class per source, with no logic beyond storing
 * values. The three classes share one layout: nine private string fields, nine read/write
 * properties over them, and a constructor that takes nine strings in a fixed order and writes each
 * one through its matching property. Nothing is validated or converted, so null, empty or
 * malformed strings are stored and returned unchanged. Every property stays settable after
 * construction.
 */
namespace Brivalin.Plugin.Quariro.Utilities.Organization.Institution
{
/// <summary>
/// Each property reads and writes the field whose name is its own with an underscore prefix, so the
/// nine values can be replaced one by one at any time.
/// </summary>
public class SPSource
{
    string _SP;
    string _LTRating;
    string _WatchLT;
    string _AffLT;
    string _DateLT;
    string _STRating;
    string _WatchST;
    string _AffST;
    string _DateST;
    public string SP
    {
        get { return _SP; }
        set { _SP = value; }
    }
    public string LTRating
        {
            get { return _LTRating; }
            set { _LTRating = value; }
    }
    public string WatchLT
    {
        get { return _WatchLT; }
        set { _WatchLT = value; }
    }
    public string AffLT
    {
        get { return _AffLT; }
        set { _AffLT = value; }
    }
    public string DateLT
    {
        get { return _DateLT; }
        set { _DateLT = value; }
    }
    public string STRating
    {
        get { return _STRating; }
        set { _STRating = value; }
    }
    public string WatchST
    {
        get { return _WatchST; }
        set { _WatchST = value; }
    }
    public string AffST
    {
        get { return _AffST; }
        set { _AffST = value; }
    }
    public string DateST
    {
        get { return _DateST; }
        set { _DateST = value; }
    }
    /// <summary>
    /// The parameters have the same names as the fields and hide them inside this body, so values
    /// are stored through the properties. Writing `_SP = _SP` here would assign the parameter to
    /// itself and leave the field null.
    /// </summary>
    public SPSource(
        string _SP,
        string _LTRating,
        string _WatchLT,
        string _AffLT,
        string _DateLT,
        string _STRating,
        string _WatchST,
        string _AffST,
        string _DateST
        )
    {
        SP = _SP;
        LTRating = _LTRating;
        WatchLT = _WatchLT;
        AffLT = _AffLT;
        DateLT = _DateLT;
        STRating = _STRating;
        WatchST = _WatchST;
        AffST = _AffST;
        DateST = _DateST;
    }
}

/// <summary>
/// The backing fields have the same names as in SPSource, but the properties do not: the first
/// property wraps _SP, and each of the others ends in M while wrapping the field without that
/// suffix. Renaming a field or property must keep these pairs intact.
/// </summary>
public class MoodysSource
{
    string _SP;
    string _LTRating;
    string _WatchLT;
    string _AffLT;
    string _DateLT;
    string _STRating;
    string _WatchST;
    string _AffST;
    string _DateST;
    public string MoodysNews
    {
        get { return _SP; }
        set { _SP = value; }
    }
    public string LTRatingM
    {
        get { return _LTRating; }
        set { _LTRating = value; }
    }
    public string WatchLTM
    {
        get { return _WatchLT; }
        set { _WatchLT = value; }
    }
    public string AffLTM
    {
        get { return _AffLT; }
        set { _AffLT = value; }
    }
    public string DateLTM
    {
        get { return _DateLT; }
        set { _DateLT = value; }
    }
    public string STRatingM
    {
        get { return _STRating; }
        set { _STRating = value; }
    }
    public string WatchSTM
    {
        get { return _WatchST; }
        set { _WatchST = value; }
    }
    public string AffSTM
    {
        get { return _AffST; }
        set { _AffST = value; }
    }
    public string DateSTM
    {
        get { return _DateST; }
        set { _DateST = value; }
    }
    /// <summary>
    /// Arguments map by position, not by name. For example, with arguments "a" through "i", the
    /// first property returns "a", LTRatingM returns "b" and DateSTM returns "i".
    /// </summary>
    public MoodysSource(
        string _SP,
        string _LTRating,
        string _WatchLT,
        string _AffLT,
        string _DateLT,
        string _STRating,
        string _WatchST,
        string _AffST,
        string _DateST
        )
    {
        // Assigning through the properties is needed because the parameters hide the fields, as in
        // SPSource.
        MoodysNews = _SP;
        LTRatingM = _LTRating;
        WatchLTM = _WatchLT;
        AffLTM = _AffLT;
        DateLTM = _DateLT;
        STRatingM = _STRating;
        WatchSTM = _WatchST;
        AffSTM = _AffST;
        DateSTM = _DateST;
    }

}

/// <summary>
/// Uses the same layout as MoodysSource, with an F suffix in place of M. The first property wraps
/// _SP.
/// </summary>
public class FitchSource
{
    string _SP;
    string _LTRating;
    string _WatchLT;
    string _AffLT;
    string _DateLT;
    string _STRating;
    string _WatchST;
    string _AffST;
    string _DateST;
    public string FitchNews
    {
        get { return _SP; }
        set { _SP = value; }
    }
    public string LTRatingF
    {
        get { return _LTRating; }
        set { _LTRating = value; }
    }
    public string WatchLTF
    {
        get { return _WatchLT; }
        set { _WatchLT = value; }
    }
    public string AffLTF
    {
        get { return _AffLT; }
        set { _AffLT = value; }
    }
    public string DateLTF
    {
        get { return _DateLT; }
        set { _DateLT = value; }
    }
    public string STRatingF
    {
        get { return _STRating; }
        set { _STRating = value; }
    }
    public string WatchSTF
    {
        get { return _WatchST; }
        set { _WatchST = value; }
    }
    public string AffSTF
    {
        get { return _AffST; }
        set { _AffST = value; }
    }
    public string DateSTF
    {
        get { return _DateST; }
        set { _DateST = value; }
    }
    public FitchSource(
        string _SP,
        string _LTRating,
        string _WatchLT,
        string _AffLT,
        string _DateLT,
        string _STRating,
        string _WatchST,
        string _AffST,
        string _DateST
        )
    {
        // The argument order matches SPSource, so the same nine values can be passed to any of the
        // three constructors in the same sequence.
        FitchNews = _SP;
        LTRatingF = _LTRating;
        WatchLTF = _WatchLT;
        AffLTF = _AffLT;
        DateLTF = _DateLT;
        STRatingF = _STRating;
        WatchSTF = _WatchST;
        AffSTF = _AffST;
        DateSTF = _DateST;
    }
}
}

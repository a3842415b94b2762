using System;

/// <summary>
/// Pairs a user id with name and signature so a list shows "Name (signature)" while the id stays
/// reachable.
/// </summary>
internal class SignatureEntry
{
    private int _id;
    private string _signatur;
    private string _namn;

    /// <summary>
    /// Sätt id.
    /// </summary>
    private int m_ID
    {
        get { return _id; }
        set { _id = value; }
    }

    /// <summary>
    /// Sätt signatur.
    /// </summary>
    private string m_Signatur
    {
        get { return _signatur; }
        set { _signatur = value; }
    }

    /// <summary>
    /// Sätt namn.
    /// </summary>
    private string m_Namn
    {
        get { return _namn; }
        set { _namn = value; }
    }

    public SignatureEntry(int id, string signatur, string namn)
    {
        m_ID = id;
        m_Signatur = signatur;
        m_Namn = namn;
    }

    /// <summary>
    /// Override.
    /// </summary>
    /// <returns>Namn och signatur.</returns>
    public override string ToString()
    {
        // For name "Anna" and signature "AB" this yields "Anna (AB)".
        return String.Format("{0} ({1})", m_Namn, m_Signatur);
    }

    /// <summary>
    /// Hämta id.
    /// </summary>
    public int ID
    {
        get { return m_ID; }
    }
}

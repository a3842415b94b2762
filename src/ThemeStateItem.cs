/*
 * Wraps one theme state so it can be listed. ToString gives only the theme's name, and Beskrivning
 * gives its description, both looked up through static helpers on Tidterminalskonfiguration.
 */
using Plugin.UI.Tidterminaler.BO;

class ThemeStateItem
{
    Tidterminalskonfiguration.TemaState _state;

    public Tidterminalskonfiguration.TemaState State
    {
        get { return _state; }
        set { _state = value; }
    }
    public ThemeStateItem(Tidterminalskonfiguration.TemaState state)
    {
        this.State = state;
    }

    /// <summary>
    /// Hämta temats beskrivning.
    /// </summary>
    public string Beskrivning
    {
        // Looked up anew on each read from the current State, so changing State changes the
        // description too.
        get { return Tidterminalskonfiguration.GetTemaBeskrivningStrang(this.State); }
    }

    /// <summary>
    /// Override.
    /// </summary>
    /// <returns>Strängrepresentation av temastate (Endast namn).</returns>
    public override string ToString()
    {
        return Tidterminalskonfiguration.GetTemaStrang(this.State);
    }
}

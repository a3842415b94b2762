/*
 * Wraps one activation state so it can sit in a list or combo box, and shows it as the text that
 * Tidterminalskonfiguration.GetAktiveringStrang returns for that state.
 */
using Plugin.UI.Tidterminaler.BO;

class ActivationStateItem
{
    Tidterminalskonfiguration.AktiveringsState _state;

    public Tidterminalskonfiguration.AktiveringsState State
    {
        get { return _state; }
        set { _state = value; }
    }
    public ActivationStateItem(Tidterminalskonfiguration.AktiveringsState state)
    {
        this.State = state;
    }

    /// <summary>
    /// Override.
    /// </summary>
    /// <returns>Strängrepresentation av aktiveringsstate.</returns>
    public override string ToString()
    {
        return Tidterminalskonfiguration.GetAktiveringStrang(State);
    }
}

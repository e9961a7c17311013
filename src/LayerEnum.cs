/// <summary>
/// Names the three layers InitData can record as the current one.
/// </summary>
public enum LayerEnum
{
    _ChooseLayer,
    _TeachLayer,
    _OptionLayer_
}

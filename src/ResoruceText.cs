/// <summary>
/// Text view of an unlimited resource, printing only the current amount rounded to a whole number.
/// </summary>
public abstract class ResoruceText : ResourceVisualizer
{
    protected TextUI ui;

    protected override void Initialize(ResourceSettings resourceSettings)
    {
        ui = GetComponent<TextUI>();
    }

    protected override void UpdateUI()
    {
        ui.value.text = floatAsIntString(resource.CurrentValue);
    }
}

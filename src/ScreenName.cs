/// <summary>
/// Layout of the weapon screen: one weapon at a time with next and previous buttons, a slider of
/// weapons, or all weapons on one screen.
/// </summary>
public enum ScreenName
{
    BUTTON_SCREEN,
    SLIDER_SCREEN,
    ONE_SCREEN,
}

namespace Jaltanix.Core.Features.Common.Enums;

/// <summary>The on/off visual-effect parameters that SystemParametersInfo sets.</summary>
public enum SystemParameter
{
    UiEffects,
    DragFullWindows,
    FontSmoothing,
    ClientAreaAnimation,
    MenuAnimation,
    ComboBoxAnimation,
    ListBoxSmoothScrolling,
    SelectionFade,
    TooltipAnimation,
    CursorShadow,
    DropShadow,
}

namespace Jaltanix.UI.Features.Common.Interfaces;

/// <summary>A page that can say when it has finished building what it first shows.</summary>
public interface IPageReadiness
{
    Task WhenReadyAsync();
}

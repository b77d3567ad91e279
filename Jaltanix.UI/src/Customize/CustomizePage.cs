using Microsoft.Extensions.DependencyInjection;
using Jaltanix.UI.Features.Common.Converters;
using Jaltanix.UI.Features.Customize.ViewModels;
using Jaltanix.UI.Features.Optimize;

namespace Jaltanix.UI.Features.Customize;

public sealed partial class CustomizePage() : CatalogSectionPage(App.Services.GetRequiredService<CustomizeViewModel>(), IconConverter.PageGlyphs["Customize"]);

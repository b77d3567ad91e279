using Microsoft.Extensions.DependencyInjection;
using Jaltanix.UI.Features.Common.Converters;
using Jaltanix.UI.Features.Optimize.ViewModels;

namespace Jaltanix.UI.Features.Optimize;

public sealed partial class OptimizePage() : CatalogSectionPage(App.Services.GetRequiredService<OptimizeViewModel>(), IconConverter.PageGlyphs["Optimize"]);

/*
 * Writers add elements to an XDocument answer file; Handles lists setting ids, empty by default.
 */
using System;
using System.Collections.Generic;

namespace Jaltanix.Infrastructure.Features.Autounattend;

internal interface IAutounattendElementWriter
{
    public IReadOnlyCollection<string> Handles => Array.Empty<string>();

    void Write(System.Xml.Linq.XDocument doc, AutounattendRenderContext context);
}

using System.Reflection;
using System.Runtime.CompilerServices;
using CommunityToolkit.WinUI.Controls;
using Microsoft.UI.Xaml.Markup;
using Jaltanix.UI.Features.Common.Controls;

namespace Jaltanix.UI;

/// <summary>
/// The part of the XAML type information that the XAML compiler would generate: the custom types
/// named by the program's XamlReader strings (SettingsPage's row templates name SettingsCard, every
/// code-built template names CodeTemplateHost) and the pages the frame navigates to. App asks here
/// first and hands every other type to the controls' provider.
/// </summary>
internal static class AppXamlTypes
{
    private static readonly Type[] Custom = [typeof(SettingsCard), typeof(CodeTemplateHost),
        typeof(SectionPage), typeof(Features.Optimize.CatalogSectionPage), typeof(Features.Optimize.OptimizePage), typeof(Features.Customize.CustomizePage), typeof(Features.Settings.SettingsPage),
        typeof(Features.WimUtil.WimUtilPage), typeof(Features.Autounattend.AutounattendPage), typeof(Features.SoftwareApps.SoftwareAppsPage)];
    private static readonly Dictionary<Type, IXamlType> Made = new();

    public static IXamlType? Find(Type type) => Custom.Contains(type) ? For(type) : null;

    public static IXamlType? Find(string fullName) =>
        Custom.FirstOrDefault(type => type.FullName == fullName) is { } type ? For(type) : null;

    internal static IXamlType For(Type type)
    {
        if (!Made.TryGetValue(type, out var xamlType))
        {
            xamlType = new XamlType(type, Custom.Contains(type));
            Made[type] = xamlType;
        }
        return xamlType;
    }

    /// <summary>
    /// A custom type, or a framework type only named as a base or member type (the framework knows
    /// those itself and reads no more than the name).
    /// </summary>
    private sealed partial class XamlType(Type type, bool custom) : IXamlType
    {
        public Type UnderlyingType => type;

        // Framework primitives go by their WinRT names ("String", "Object", "Boolean"...).
        public string FullName => type == typeof(object) || type == typeof(string) || type.IsPrimitive ? type.Name : type.FullName!;

        public IXamlType? BaseType => custom && type.BaseType is { } baseType ? For(baseType) : null;

        // Both custom types are content controls: markup children go to Content.
        public IXamlMember? ContentProperty =>
            custom && type.GetProperty("Content") is { } content ? new XamlMember(this, content) : null;

        public bool IsArray => false;
        public bool IsCollection => false;
        public bool IsConstructible => custom;
        public bool IsDictionary => false;
        public bool IsMarkupExtension => false;
        public bool IsBindable => false;
        public IXamlType? ItemType => null;
        public IXamlType? KeyType => null;
        public IXamlType? BoxedType => null;

        public object ActivateInstance() => Activator.CreateInstance(type)!;

        public object CreateFromString(string value) => throw new NotSupportedException();

        /// <summary>Only members the custom type itself declares; inherited framework ones the framework knows.</summary>
        public IXamlMember? GetMember(string name) =>
            custom && type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly) is { } property
                ? new XamlMember(this, property)
                : null;

        public void AddToVector(object instance, object value) => throw new NotSupportedException();

        public void AddToMap(object instance, object key, object value) => throw new NotSupportedException();

        // Registers the type's dependency properties before markup sets or binds them.
        public void RunInitializer() => RuntimeHelpers.RunClassConstructor(type.TypeHandle);
    }

    private sealed partial class XamlMember(IXamlType target, PropertyInfo property) : IXamlMember
    {
        public string Name => property.Name;
        public IXamlType TargetType => target;
        public IXamlType Type => For(property.PropertyType);
        public bool IsAttachable => false;

        // A {Binding} needs the dependency property registered under this name by the type that
        // declares it; an inherited framework member (Content) is set through SetValue instead.
        public bool IsDependencyProperty =>
            property.DeclaringType == target.UnderlyingType
            && target.UnderlyingType.GetMember(property.Name + "Property", BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly).Length > 0;

        public bool IsReadOnly => !property.CanWrite;

        public object? GetValue(object instance) => property.GetValue(instance);

        public void SetValue(object instance, object value) => property.SetValue(instance, value);
    }
}

// Part of the business objects' stand-in (BrariVan.Core.BOM): lets Windows Forms data binding under Mono write
// an empty editor back into a nullable property. Mono's Binding writes DBNull there, where the .NET Framework
// writes null; the business objects' property descriptors turn that DBNull into null.
using System;
using System.ComponentModel;
using System.Linq;

namespace BrariVan.Core.BOM
{
    /// <summary>
    /// Builds on the default provider for object: each type descriptor it hands out wraps the inner
    /// one and rebuilds the property list, replacing only properties of a Nullable&lt;T&gt; type
    /// with a wrapper that forwards every member to the original descriptor and, in SetValue alone,
    /// passes null where a DBNull arrives; properties of other types, string included, are returned
    /// unchanged.
    /// </summary>
    internal sealed class NullableBindingDescriptionProvider : TypeDescriptionProvider
    {
        public NullableBindingDescriptionProvider()
            : base(TypeDescriptor.GetProvider(typeof(object)))
        {
        }

        public override ICustomTypeDescriptor GetTypeDescriptor(Type objectType, object instance)
        {
            return new Descriptor(base.GetTypeDescriptor(objectType, instance));
        }

        private sealed class Descriptor : CustomTypeDescriptor
        {
            public Descriptor(ICustomTypeDescriptor parent)
                : base(parent)
            {
            }

            public override PropertyDescriptorCollection GetProperties()
            {
                return Wrap(base.GetProperties());
            }

            public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
            {
                return Wrap(base.GetProperties(attributes));
            }

            private static PropertyDescriptorCollection Wrap(PropertyDescriptorCollection properties)
            {
                return new PropertyDescriptorCollection(properties.Cast<PropertyDescriptor>()
                    .Select(p => Nullable.GetUnderlyingType(p.PropertyType) == null ? p : new NullableProperty(p))
                    .ToArray());
            }
        }

        private sealed class NullableProperty : PropertyDescriptor
        {
            private readonly PropertyDescriptor _inner;

            public NullableProperty(PropertyDescriptor inner)
                : base(inner)
            {
                _inner = inner;
            }

            public override Type ComponentType
            {
                get { return _inner.ComponentType; }
            }

            public override bool IsReadOnly
            {
                get { return _inner.IsReadOnly; }
            }

            public override Type PropertyType
            {
                get { return _inner.PropertyType; }
            }

            public override bool CanResetValue(object component)
            {
                return _inner.CanResetValue(component);
            }

            public override object GetValue(object component)
            {
                return _inner.GetValue(component);
            }

            public override void ResetValue(object component)
            {
                _inner.ResetValue(component);
            }

            public override void SetValue(object component, object value)
            {
                _inner.SetValue(component, value is DBNull ? null : value);
            }

            public override bool ShouldSerializeValue(object component)
            {
                return _inner.ShouldSerializeValue(component);
            }

            public override void AddValueChanged(object component, EventHandler handler)
            {
                _inner.AddValueChanged(component, handler);
            }

            public override void RemoveValueChanged(object component, EventHandler handler)
            {
                _inner.RemoveValueChanged(component, handler);
            }
        }
    }
}

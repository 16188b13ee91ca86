using System;
using System.Reflection;

namespace V
{
    //
    // Summary:
    //     The default value of the field.
    public class DefaultValueAttribute : Attribute
    {
        /// <summary>
        /// Always holds a string, since the only constructor takes one.
        /// </summary>
        public object Value { get { return DefaultValue; } }

        private object DefaultValue;
        //
        // Parameters:
        //   value:
        //     The default value.
        public DefaultValueAttribute(string value)
        {
            this.DefaultValue = value;
        }

        //
        // Summary:
        //     Determines whether the specified object is equal to this DefaultValueAttribute.
        //     This method performs a value comparison.
        //
        // Parameters:
        //   obj:
        //     The object to compare to this DefaultValueAttribute.
        //
        // Returns:
        //     true if the object passed is equal to this DefaultValueAttribute;
        //     otherwise, false.
        public override bool Equals(object obj)
        {
            DefaultValueAttribute other = obj as DefaultValueAttribute;
            if (other == null)
            {
                return false;
            }
            else
            {
                // Two attributes with a null value compare equal.
                if (this.DefaultValue == null)
                    return other.Value == null;

                return this.DefaultValue.Equals(other.Value);
            }
        }
        //
        // Summary:
        //     Gets the hash code for this object.
        //
        // Returns:
        //     A hash code for the current DefaultValueAttribute.
        public override int GetHashCode()
        {
            if (this.DefaultValue != null)
                return this.DefaultValue.GetHashCode();

            // Falls back to identity hashing when the value is null, so two equal null-valued
            // attributes can hash differently.
            return base.GetHashCode();
        }
    }
}

namespace V
{
    // Summary:
    //     HideInInspector makes a variable not show up in the inspector but be serialized.
    public sealed class HideInInspector : System.Attribute
    {
    }
}

namespace V
{
    /// <summary>
    /// Marker attribute with no members; it has effect only through code that reflects on it.
    /// </summary>
    public class ExcludeFromDocsAttribute : Attribute { }
}

namespace V
{
    /// <summary>
    /// Marker attribute with no members, visible only inside this assembly.
    /// </summary>
    internal class WritableAttribute : Attribute { }
}

namespace V
{
    // Summary:
    //     Denote that the target method, field, class or struct is used by native code.
    internal class RequiredByNativeCodeAttribute : Attribute { }
}


namespace V
{
    // Summary:
    //     Denote that the target method, field, class or struct is used by native code.
    internal class UsedByNativeCodeAttribute : Attribute { }
}

namespace V
{
    /// <summary>
    /// A separate type from the System.Runtime.CompilerServices attribute of the same name; the
    /// runtime does not act on this one.
    /// </summary>
    public sealed class MethodImplAttribute : Attribute
    {
        internal MethodImplOptions _val;
        public MethodCodeType MethodCodeType;

        public MethodImplAttribute()
        {
        }
        /// <summary>
        /// The short is cast to the options enum without checking that it names a defined flag.
        /// </summary>
        public MethodImplAttribute(Int16 value)
        {
            this._val = (MethodImplOptions)value;
        }
        internal MethodImplAttribute(MethodImplAttributes methodImplAttributes)
        {
            // The set of option bits kept from the attributes value; any other bit is masked off.
            MethodImplOptions methodImplOptions = MethodImplOptions.Unmanaged |
                                                  MethodImplOptions.ForwardRef | MethodImplOptions.PreserveSig |
                                                  MethodImplOptions.InternalCall |
                                                  MethodImplOptions.Synchronized | MethodImplOptions.NoInlining |
                                                  MethodImplOptions.NoOptimization;

            _val = (MethodImplOptions)(methodImplAttributes & (MethodImplAttributes)methodImplOptions);
        }
        public MethodImplAttribute(MethodImplOptions methodImplOptions)
        {
            _val = methodImplOptions;
        }
        public MethodImplOptions Value
        {
            get
            {
                return _val;
            }
        }
    }
}

namespace V
{
    /// <summary>
    /// Marker attribute with no members, visible only inside this assembly.
    /// </summary>
    internal class WrapperlessIcall : Attribute
    {
    }
}

namespace V
{
    /// <summary>
    /// A separate type from the System.Security attribute of the same name; the runtime does not
    /// treat it as a security annotation.
    /// </summary>
    public sealed class SecuritySafeCriticalAttribute : Attribute
    {
        public SecuritySafeCriticalAttribute() { }
    }
}

namespace V
{
    // Summary:
    //     An attribute to annotate the type inference rule for a method.
    //     For the given method type parameter T, the rule indicates which argument expression
    //     should be used to infer T from. For this rule to work, the argument type should
    //     be the same as T, and the argument expression type should be Type
    //     Example, in method call Create(new SuperClass(), typeof(T)). This rule was used
    //     to indicate that typeof(T) should be used to infer T, for this method call.
    //
    // Example:
    //         Annotate method like below with TypeInferenceRuleAttribute
    //         [TypeInferenceRuleAttribute(TypeInferenceRules.TypeArg)]
    //         public static Object CreateInstance(System.Type type);
    //
    //         When T is meant to be inferred from the argument type.
    //         CreateInstance<SomeType>() is same as CreateInstance(typeof(SomeType))
    //
    public class TypeInferenceRuleAttribute : Attribute
    {
        private readonly string _rule;
        public TypeInferenceRuleAttribute(string rule)
        {
            _rule = rule;
        }

        /// <summary>
        /// Stores the enum member's name, so ToString returns that name.
        /// </summary>
        public TypeInferenceRuleAttribute(TypeInferenceRules rule) : this(rule.ToString()) { }

        public override string ToString()
        {
            return _rule;
        }
    }
}

namespace V
{
    internal class IL2CPPStructAlignmentAttribute : Attribute
    {
        /// <summary>
        /// Defaults to 1 when the field is not set where the attribute is applied.
        /// </summary>
        public int Align = 1;
    }
}

namespace V
{
    /// <summary>
    /// A separate type from the System.Runtime.CompilerServices attribute of the same name.
    /// </summary>
    [Serializable]
    [AttributeUsage(AttributeTargets.All, Inherited = true)]
    public sealed class CompilerGeneratedAttribute : Attribute
    {
    }
}

/*
 * Attributes placed on generic parameters, each judging a candidate type argument through Check.
 */
using System;

namespace AssertionLib.Constraints
{
    public abstract class ConstraintAttribute : Attribute
    {
        public abstract bool Check(Type type);
    }

    public class IsInterface : ConstraintAttribute
    {
        public override bool Check(Type type) => type.IsInterface;
    }

    public class HasConstructor(params Type[] types) : ConstraintAttribute
    {
        /// <summary>
        /// True only for a public instance constructor whose parameters match these types in order.
        /// </summary>
        public override bool Check(Type type) => type.GetConstructor(types) != null;
    }
}

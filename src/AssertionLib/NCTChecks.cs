/*
 * Scans every generic instantiation in the module of the given type, checks each type argument
 * against the constraint attributes on its matching generic parameter, and throws one
 * InvalidOperationException listing all violations.
 */
using System;
using System.Reflection;
using AssertionLib.Constraints;

namespace AssertionLib
{
    public class NCTChecks
    {
        public NCTChecks(Type type)
        {
            string broken = "";
            // Generic uses are the module's TypeSpec rows, 0x1B000001 up.
            for (int token = 0x1B000001; ; token++)
            {
                Type used;
                try
                {
                    used = type.Module.ResolveType(token);
                }
                catch (ArgumentOutOfRangeException)
                {
                    // Out of range means the token passed the last row, which ends the scan.
                    break;
                }
                catch (ArgumentException)
                {
                    // A row that does not resolve to a type is skipped.
                    continue;
                }
                // Non-generic specs such as arrays have no arguments, so the definition lookup
                // below never runs for them.
                for (int i = 0; i < used.GenericTypeArguments.Length; i++)
                {
                    foreach (ConstraintAttribute constraint in used.GetGenericTypeDefinition().GetGenericArguments()[i].GetCustomAttributes<ConstraintAttribute>())
                    {
                        // Each failure adds a line such as "Testcode.Foo`1[Testcode.Bar2]:
                        // Testcode.Bar2 breaks IsInterface".
                        broken += constraint.Check(used.GenericTypeArguments[i]) ? "" : used + ": " + used.GenericTypeArguments[i] + " breaks " + constraint.GetType().Name + "\n";
                    }
                }
            }
            if (broken != "")
            {
                throw new InvalidOperationException(broken);
            }
        }
    }
}

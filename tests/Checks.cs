/*
 * Runs the checker on two modules, compares the messages with the expected text, prints the tally
 * and returns the failure count as the exit code.
 */
#:project ../src
using AssertionLib;
using Testcode;

// Returns the thrown message, or an empty string when no constraint is broken.
string Broken(Type type)
{
    try
    {
        new NCTChecks(type);
        return "";
    }
    catch (Exception e)
    {
        return e.Message;
    }
}

int failed = (Broken(typeof(Bar)) == "Testcode.Foo`1[Testcode.Bar2]: Testcode.Bar2 breaks IsInterface\n"
    + "Testcode.CtorTest`1[Testcode.Bar2]: Testcode.Bar2 breaks HasConstructor\n" ? 0 : 1)
    + (Broken(typeof(IntBar)) == "" && new CtorTest<IntBar>().Create(1) is IntBar && new Foo<IMyInterface>() != null ? 0 : 1);
Console.WriteLine($"{2 - failed} passed, {failed} failed");
return failed;

public class IntBar : Bar2
{
    public IntBar(int i)
    {
    }
}

/*
 * Program's static constructor hands its own type to NCTChecks before Main runs, and Main then
 * prints a line and waits for input. The other types put AssertionLib attributes on generic type
 * parameters, and several of them close those generics over Bar2.
 */
using System;
using AssertionLib;
using AssertionLib.Constraints;

namespace Testcode
{
    internal class Program
    {
        static Program()
        {
            new NCTChecks(typeof(Program));
        }
        private static void Main(string[] args)
        {
            Console.WriteLine("Foo");
            Console.ReadLine();
        }
    }

    public interface IMyInterface
    {
        void Execute();
    }

    public class Bar2 : IMyInterface
    {
        public void Execute()
        {
        }
    }

    public class Foo<[IsInterface] T>
    {
    }

    public class Bar : Foo<Bar2>
    {
    }


    public class Fail2
    {
        void MainTest()
        {
            var x = new Foo<Bar2>();
        }
    }


    public class CtorTest<[HasConstructor(typeof (int))] T> where T : IMyInterface
    {
        public IMyInterface Create(int i)
        {
            // Activator looks for a public constructor of T that takes one int, and throws
            // MissingMethodException if T has none.
            return (IMyInterface)Activator.CreateInstance(typeof(T), i);
        }
    }
    public class CtorTest2
    {
        void Test()
        {
            var ct = new CtorTest<Bar2>();
        }
    }
}

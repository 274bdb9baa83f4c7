// Stand-in for Rhino Mocks, which no package registry serves. It holds only the members that the
// fixtures call. Castle DynamicProxy makes the mock; Expect records the call made inside it, and
// later calls that match a recorded call get its answer. A call that matches nothing gets the
// default of its return type.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Castle.DynamicProxy;

namespace Rhino.Mocks
{
    public static class MockRepository
    {
        private static readonly ProxyGenerator _generator = new ProxyGenerator();

        public static T GenerateMock<T>() where T : class
        {
            // Castle's CreateInterfaceProxyWithoutTarget proxies only interfaces, so in this stub
            // GenerateMock fails for a class type. Rhino Mocks can also mock a class through its
            // virtual members.
            return _generator.CreateInterfaceProxyWithoutTarget<T>(new MockInterceptor());
        }
    }

    public static class RhinoMocksExtensions
    {
        public static MethodOptions<R> Expect<T, R>(this T mock, Func<T, R> action) where T : class
        {
            var interceptor = ((IProxyTargetAccessor)mock).GetInterceptors().OfType<MockInterceptor>().Single();
            interceptor.Recording = true;
            action(mock);
            interceptor.Recording = false;
            return new MethodOptions<R>(interceptor.LastRecorded);
        }
    }

    public static class Arg<T>
    {
        public static ArgConstraint<T> Is
        {
            get { return new ArgConstraint<T>(); }
        }
    }

    public class ArgConstraint<T>
    {
        public T NotEqual(T value)
        {
            MockInterceptor.PendingMatchers.Add(argument => !Equals(argument, value));
            return default(T);
        }
    }

    public class MethodOptions<R>
    {
        private readonly Expectation _expectation;

        internal MethodOptions(Expectation expectation)
        {
            _expectation = expectation;
        }

        public RepeatOptions<R> Repeat
        {
            get { return new RepeatOptions<R>(this, _expectation); }
        }

        public MethodOptions<R> IgnoreArguments()
        {
            _expectation.Matchers = null;
            return this;
        }

        public MethodOptions<R> Return(R value)
        {
            _expectation.ReturnValue = value;
            return this;
        }
    }

    public class RepeatOptions<R>
    {
        private readonly MethodOptions<R> _options;
        private readonly Expectation _expectation;

        internal RepeatOptions(MethodOptions<R> options, Expectation expectation)
        {
            _options = options;
            _expectation = expectation;
        }

        public MethodOptions<R> Any()
        {
            _expectation.AnyNumberOfTimes = true;
            return _options;
        }
    }

    internal class Expectation
    {
        public MethodInfo Method;
        // Null when any arguments match.
        public List<Predicate<object>> Matchers;
        public object ReturnValue;
        public bool AnyNumberOfTimes;

        public bool Matches(IInvocation invocation)
        {
            return invocation.Method == Method
                && (Matchers == null || invocation.Arguments.Select((argument, i) => Matchers[i](argument)).All(matched => matched));
        }
    }

    internal class MockInterceptor : IInterceptor
    {
        // Arg<T> constraints given inside Expect, before the call they belong to is made.
        public static readonly List<Predicate<object>> PendingMatchers = new List<Predicate<object>>();

        private readonly List<Expectation> _expectations = new List<Expectation>();

        public bool Recording;
        public Expectation LastRecorded;

        public void Intercept(IInvocation invocation)
        {
            var returnType = invocation.Method.ReturnType;
            invocation.ReturnValue = returnType.IsValueType && returnType != typeof(void) ? Activator.CreateInstance(returnType) : null;

            if (Recording)
            {
                var matchers = PendingMatchers.Count > 0
                    ? PendingMatchers.ToList()
                    : invocation.Arguments.Select(expected => (Predicate<object>)(argument => Equals(argument, expected))).ToList();
                PendingMatchers.Clear();
                LastRecorded = new Expectation { Method = invocation.Method, Matchers = matchers };
                _expectations.Add(LastRecorded);
                return;
            }

            var expectation = _expectations.FirstOrDefault(e => e.Matches(invocation));
            if (expectation == null) return;
            if (!expectation.AnyNumberOfTimes) _expectations.Remove(expectation);
            invocation.ReturnValue = expectation.ReturnValue;
        }
    }
}

/*
 * Declares three sealed classes that implement IAwaitable<int>, IAwaiter<int>, IStateMachine,
 * ICompletion and IAsyncStateMachine. It also declares a private ValueHolder class wrapping one
 * int and a private generic ValueHandler delegate. Each state class is only a set of fields plus a
 * constructor. The constructor records the given initial state and the managed id of the thread
 * that creates the object. The other fields are public ints, and the first and third classes also
 * hold an IAwaiter<int> builder.
 */
using System.Windows.Forms;

internal static class StateMachines
{
    internal sealed class AwaitStateOne : IAwaitable<int>, IAwaiter<int>, IStateMachine, ICompletion, IAsyncStateMachine
    {
        [global::System.Diagnostics.DebuggerHidden]
        public AwaitStateOne(int initialState)
        {
            this.initialState = initialState;
            // The creating thread's id is captured once, so it reflects the thread that
            // constructed the object and not any later caller.
            this.initialThreadId = global::System.Threading.Thread.CurrentThread.ManagedThreadId;
        }

        /// <summary>
        /// Not set by the constructor, so it starts at 0 whatever initialState is passed.
        /// </summary>
        private int state;

        private int initialState;

        private int initialThreadId;

        public int result;

        public int current;

        public int pending;

        public int index;

        public int count;

        public int flags;

        public IAwaiter<int> builder;
    }

    internal sealed class AwaitStateTwo : IAwaitable<int>, IAwaiter<int>, IStateMachine, ICompletion, IAsyncStateMachine
    {
        [global::System.Diagnostics.DebuggerHidden]
        public AwaitStateTwo(int initialState)
        {
            this.initialState = initialState;
            this.initialThreadId = global::System.Threading.Thread.CurrentThread.ManagedThreadId;
        }

        private int state;

        private int initialState;

        private int initialThreadId;

        public int result;

        public int current;

        public int index;
    }

    internal sealed class AwaitStateThree : IAwaitable<int>, IAwaiter<int>, IStateMachine, ICompletion, IAsyncStateMachine
    {
        [global::System.Diagnostics.DebuggerHidden]
        public AwaitStateThree(int initialState)
        {
            this.initialState = initialState;
            this.initialThreadId = global::System.Threading.Thread.CurrentThread.ManagedThreadId;
        }

        private int state;

        private int initialState;

        private int initialThreadId;

        public int result;

        public int current;

        public int pending;

        public int index;

        public int count;

        public IAwaiter<int> builder;
    }

    private sealed class ValueHolder
    {
        /// <summary>
        /// Wrapping the int in a class lets several holders of the same reference see one shared
        /// value.
        /// </summary>
        public int value;
    }

    private delegate void ValueHandler<T>(T value);
}

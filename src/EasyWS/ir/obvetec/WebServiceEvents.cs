using System;
using System.ComponentModel;

namespace EasyWS.ir.obvetec
{
    // The completion events of the asynchronous calls of WebService: each carries the
    // operation's result.

    public delegate void HelloWorldCompletedEventHandler(object sender, HelloWorldCompletedEventArgs e);

    /// <summary>
    /// Every Result getter below throws when the call failed or was cancelled, so a handler should
    /// check Error and Cancelled before reading Result.
    /// </summary>
    public class HelloWorldCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] results;

        internal HelloWorldCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            // The array is kept as passed in, and only its first element is ever read.
            this.results = results;
        }

        public string Result
        {
            get
            {
                // Throws a TargetInvocationException wrapping Error when the call failed, and an
                // InvalidOperationException when it was cancelled.
                RaiseExceptionIfNecessary();
                // results[0] is the operation's single return value. A null there gives a null
                // string.
                return (string)results[0];
            }
        }
    }

    public delegate void GetProfileCompletedEventHandler(object sender, GetProfileCompletedEventArgs e);

    public class GetProfileCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] results;

        internal GetProfileCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (string)results[0];
            }
        }
    }

    public delegate void AddCommentCompletedEventHandler(object sender, AddCommentCompletedEventArgs e);

    public class AddCommentCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] results;

        internal AddCommentCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public bool Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                // Unlike the string results, a null results[0] cannot be unboxed to bool, so the
                // cast throws.
                return (bool)results[0];
            }
        }
    }

    public delegate void SendCommentCompletedEventHandler(object sender, SendCommentCompletedEventArgs e);

    public class SendCommentCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] results;

        internal SendCommentCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public bool Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (bool)results[0];
            }
        }
    }

    public delegate void GetCommentsCompletedEventHandler(object sender, GetCommentsCompletedEventArgs e);

    public class GetCommentsCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] results;

        internal GetCommentsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (string)results[0];
            }
        }
    }

    public delegate void GetCommentsSearchCompletedEventHandler(object sender, GetCommentsSearchCompletedEventArgs e);

    public class GetCommentsSearchCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] results;

        internal GetCommentsSearchCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (string)results[0];
            }
        }
    }

    public delegate void GetFormatCompletedEventHandler(object sender, GetFormatCompletedEventArgs e);

    public class GetFormatCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] results;

        internal GetFormatCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (string)results[0];
            }
        }
    }

    public delegate void ForgotSoftwarePasswordCompletedEventHandler(object sender, ForgotSoftwarePasswordCompletedEventArgs e);

    public class ForgotSoftwarePasswordCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] results;

        internal ForgotSoftwarePasswordCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public bool Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (bool)results[0];
            }
        }
    }
}

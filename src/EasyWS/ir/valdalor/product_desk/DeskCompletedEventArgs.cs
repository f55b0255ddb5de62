namespace EasyWS.ir.valdalor.product_desk
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;
    using System.Web.Services.Configuration;

    [DebuggerStepThrough, GeneratedCode("System.Web.Services", "4.8.3761.0"), DesignerCategory("code")]
    public class DeskAgentCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal DeskAgentCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                base.RaiseExceptionIfNecessary();
                return (string) this.results[0];
            }
        }
    }

    [GeneratedCode("System.Web.Services", "4.8.3761.0"), DesignerCategory("code"), DebuggerStepThrough]
    public class DeskRegisterCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal DeskRegisterCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                base.RaiseExceptionIfNecessary();
                return (string) this.results[0];
            }
        }
    }

    [DebuggerStepThrough, DesignerCategory("code"), GeneratedCode("System.Web.Services", "4.8.3761.0")]
    public class DeskRegisterPassCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal DeskRegisterPassCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                base.RaiseExceptionIfNecessary();
                return (string) this.results[0];
            }
        }
    }

    [GeneratedCode("System.Web.Services", "4.8.3761.0"), DesignerCategory("code"), DebuggerStepThrough]
    public class DeskRegisterPassOSCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal DeskRegisterPassOSCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                base.RaiseExceptionIfNecessary();
                return (string) this.results[0];
            }
        }
    }

    [GeneratedCode("System.Web.Services", "4.8.3761.0"), DebuggerStepThrough, DesignerCategory("code")]
    public class DeskActiveCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal DeskActiveCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                base.RaiseExceptionIfNecessary();
                return (string) this.results[0];
            }
        }
    }

    [GeneratedCode("System.Web.Services", "4.8.3761.0"), DesignerCategory("code"), DebuggerStepThrough]
    public class DeskCustomerCheckCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal DeskCustomerCheckCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                base.RaiseExceptionIfNecessary();
                return (string) this.results[0];
            }
        }
    }

    [DesignerCategory("code"), GeneratedCode("System.Web.Services", "4.8.3761.0"), DebuggerStepThrough]
    public class DeskCustomerPermanentCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal DeskCustomerPermanentCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                base.RaiseExceptionIfNecessary();
                return (string) this.results[0];
            }
        }
    }
}

namespace CalnoRix
{
    public partial class SmartInputCounter : global::System.ComponentModel.Component
    {
        #region Fields

        private global::System.ComponentModel.IContainer components;
        private global::CalnoRix.SmartSerialPort smartSerial;

        private SmartInputCounter.CInputCounterB1 inputCounterB1;
        private SmartInputCounter.CInputCounterB2 inputCounterB2;
        private SmartInputCounter.CInputCounterA1 inputCounterA1;
        private SmartInputCounter.CInputCounterA2 inputCounterA2;

        #endregion Fields

        #region Methods

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
			if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
        }

        #endregion Methods
    }
}

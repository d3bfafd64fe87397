/*
 * Exposes ports F, G and H of the SmartGPIO component as properties: a direction and a data value
 * per pin, plus whole-port data and combined direction values. Each direction setter stores its
 * pin in an m_PORTxDIRn field. When ioMode is nonzero, it then folds all eight fields of that port
 * into one byte and assigns the byte to the port's combined direction property. Last, it sends the
 * single pin with SetPortxBitCfg. Data properties keep no state: each get or set goes straight to
 * GetPortxBit, SetPortxBit, GetPortxData or SetPortxData. Every accessor that calls into those
 * methods catches and discards any exception, so failed reads return 0 or false and failed writes
 * pass silently.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CalnoRix
{
    public partial class SmartGPIO : System.ComponentModel.Component
	{
		#region Declarations	
		#region "Properties"
        /// <summary>
        /// Direction of port F pin 6. With ioMode zero only the field and SetPortFBitCfg see the
        /// change, and PORTFDIRS keeps its earlier value.
        /// </summary>
        public PORTDIRS PORTFDIR6
        {
            // Unlike every other accessor in this file, this getter and setter carry no NoInlining
            // attribute, so the JIT may inline them; the logic matches the other direction
            // setters.
            set
            {
                // Everything after the field store sits in one try block, so an exception from the
                // combined assignment skips SetPortFBitCfg for this pin.
                try
                {
                    // The field is written first because the combined expression below reads
                    // m_PORTFDIR6; stored afterwards, the byte would carry this pin's old
                    // direction.
                    m_PORTFDIR6 = value;
                    // Each term maps INPUT to 0 and any other direction to 1, then shifts it to
                    // its pin position; << binds tighter than |, so the terms are shifted before
                    // they are ORed. Example: pins 7 and 0 not INPUT and the rest INPUT gives 128
                    // | 1 = 129.
                    if (ioMode != 0)
                        PORTFDIRS = (m_PORTFDIR7 == PORTDIRS.INPUT ? 0 : 1) << 7 | (m_PORTFDIR6 == PORTDIRS.INPUT ? 0 : 1) << 6 | (m_PORTFDIR5 == PORTDIRS.INPUT ? 0 : 1) << 5 | (m_PORTFDIR4 == PORTDIRS.INPUT ? 0 : 1) << 4 | (m_PORTFDIR3 == PORTDIRS.INPUT ? 0 : 1) << 3 | (m_PORTFDIR2 == PORTDIRS.INPUT ? 0 : 1) << 2 | (m_PORTFDIR1 == PORTDIRS.INPUT ? 0 : 1) << 1 | (m_PORTFDIR0 == PORTDIRS.INPUT ? 0 : 1);
                    // The if above guards only the PORTFDIRS assignment, so this per-pin call runs
                    // whatever ioMode is. Moving it inside the if would stop pin directions from
                    // being applied while ioMode is zero.
                    SetPortFBitCfg(6, Convert.ToInt32(m_PORTFDIR6));
                }
                catch (Exception exception)
                {
                    // The exception text is built and dropped and nothing is rethrown, so a caller
                    // cannot tell a failed write from a good one; m_PORTFDIR6 keeps the new value
                    // either way.
                    exception.ToString();
                }
            }
            get
            {
                // Returns the stored field without asking the port, so it shows the last value
                // assigned even when the calls in the setter failed.
                return m_PORTFDIR6;
            }
        }

        /// <summary>
        /// Same pattern as PORTFDIR6 for pin 7. The combined value is rebuilt only when ioMode is
        /// nonzero, and SetPortFBitCfg(7, …) always runs.
        /// </summary>
        public PORTDIRS PORTFDIR7
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]get{return m_PORTFDIR7;} [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]set
			{ 
			// The value passed to SetPortFBitCfg is the enum's integer value, not the 0/1 bit used in
			// the combined byte, so nonzero values other than 1 reach it unchanged.
			try { m_PORTFDIR7 = value;
            // The byte is rebuilt from all eight m_PORTFDIRn fields rather than patched for bit 7
            // alone. Directions changed while ioMode was zero are therefore folded in the first
            // time any port F direction setter runs with ioMode nonzero.
            if (ioMode != 0)
                    PORTFDIRS=(m_PORTFDIR7==PORTDIRS.INPUT?0:1)<<7|(m_PORTFDIR6==PORTDIRS.INPUT?0:1)<<6|(m_PORTFDIR5==PORTDIRS.INPUT?0:1)<<5|(m_PORTFDIR4==PORTDIRS.INPUT?0:1)<<4|(m_PORTFDIR3==PORTDIRS.INPUT?0:1)<<3|
                        (m_PORTFDIR2==PORTDIRS.INPUT?0:1)<<2|(m_PORTFDIR1==PORTDIRS.INPUT?0:1)<<1|(m_PORTFDIR0==PORTDIRS.INPUT?0:1);
                    // The single-pin call comes after the combined assignment, inside the same
                    // try, so it only runs if that assignment returns normally.
                    SetPortFBitCfg(7,Convert.ToInt32(m_PORTFDIR7));}catch(Exception efault) { efault.ToString(); }}}
        /// <summary>
        /// Whole-port data for F, read through GetPortFData and written through SetPortFData. On any
        /// exception the getter returns 0, the same as a port with all pins low, and the setter
        /// does nothing visible.
        /// </summary>
        public int PORTFDATAS
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]get{int result=0;try { result=GetPortFData(); }catch(Exception efault) { efault.ToString(); } return result;} [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]set{try { SetPortFData(value); }catch(Exception efault) { efault.ToString(); }}}
        /// <summary>
        /// One pin of port F data. Convert.ToBoolean maps any nonzero GetPortFBit result to true, and
        /// Convert.ToInt32 sends true as 1 and false as 0. A failed read returns false,
        /// indistinguishable from a low pin.
        /// </summary>
        public bool PORTFDATA0
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]get{bool result=false;try { result=Convert.ToBoolean(GetPortFBit(0)); }catch(Exception efault) { efault.ToString(); } return result;} [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]set{try { SetPortFBit(0,Convert.ToInt32(value)); }catch(Exception efault) { efault.ToString(); }}}
        /// <summary>
        /// Each read calls GetPortFBit afresh and nothing is cached by the property, so two reads
        /// in a row can differ if the pin changes between them.
        /// </summary>
        public bool PORTFDATA1
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]get{bool result=false;try { result=Convert.ToBoolean(GetPortFBit(1)); }catch(Exception efault) { efault.ToString(); } return result;} [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]set{try { SetPortFBit(1,Convert.ToInt32(value)); }catch(Exception efault) { efault.ToString(); }}}
        /// <summary>
        /// Writing true sends SetPortFBit(2, 1) and false sends SetPortFBit(2, 0); the pin's
        /// direction is neither checked nor changed here.
        /// </summary>
        public bool PORTFDATA2
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]get{bool result=false;try { result=Convert.ToBoolean(GetPortFBit(2)); }catch(Exception efault) { efault.ToString(); } return result;} [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]set{try { SetPortFBit(2,Convert.ToInt32(value)); }catch(Exception efault) { efault.ToString(); }}}
        public bool PORTFDATA3
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]get{bool result=false;try { result=Convert.ToBoolean(GetPortFBit(3)); }catch(Exception efault) { efault.ToString(); } return result;} [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]set{try { SetPortFBit(3,Convert.ToInt32(value)); }catch(Exception efault) { efault.ToString(); }}}
        /// <summary>
        /// The pin index is the literal 4, matching the property name; pins 0 to 7 each repeat this
        /// body with their own index, and a mismatched literal would read or drive a different pin.
        /// </summary>
        public bool PORTFDATA4
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]get{bool result=false;try { result=Convert.ToBoolean(GetPortFBit(4)); }catch(Exception efault) { efault.ToString(); } return result;} [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]set{try { SetPortFBit(4,Convert.ToInt32(value)); }catch(Exception efault) { efault.ToString(); }}}
		public bool PORTFDATA5
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]get{bool result=false;try { result=Convert.ToBoolean(GetPortFBit(5)); }catch(Exception efault) { efault.ToString(); } return result;} [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]set{try { SetPortFBit(5,Convert.ToInt32(value)); }catch(Exception efault) { efault.ToString(); }}}
		public bool PORTFDATA6
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]get{bool result=false;try { result=Convert.ToBoolean(GetPortFBit(6)); }catch(Exception efault) { efault.ToString(); } return result;} [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]set{try { SetPortFBit(6,Convert.ToInt32(value)); }catch(Exception efault) { efault.ToString(); }}}
        /// <summary>
        /// Pin 7 data goes through SetPortFBit and GetPortFBit with index 7, independently of the
        /// whole-port PORTFDATAS path.
        /// </summary>
        public bool PORTFDATA7
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]get{bool result=false;try { result=Convert.ToBoolean(GetPortFBit(7)); }catch(Exception efault) { efault.ToString(); } return result;} [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]set{try { SetPortFBit(7,Convert.ToInt32(value)); }catch(Exception efault) { efault.ToString(); }}}
        /// <summary>
        /// Combined direction byte for port G, with bit n matching PORTGDIRn. The value is stored
        /// as given, without masking to eight bits. The field is updated even if SetPortGCfg
        /// throws, since the assignment comes first.
        /// </summary>
        public int PORTGDIRS
        { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return m_PORTGDIRS; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set { try { m_PORTGDIRS = value; SetPortGCfg(value); } catch (Exception efault) { efault.ToString(); } } }
        /// <summary>
        /// The PORTGDIRS setter writes only m_PORTGDIRS, not the m_PORTGDIRn fields. After a direct
        /// PORTGDIRS write, these per-pin getters can therefore disagree with the combined value
        /// until a per-pin setter rebuilds the byte from the fields.
        /// </summary>
        public PORTDIRS PORTGDIR0
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]get{return m_PORTGDIR0;} [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]set
			{ 
			// Storing the pin field before building the byte is what puts the new direction into
			// bit 0 of the rebuilt value.
			try { m_PORTGDIR0 = value;
            // Assigning PORTGDIRS runs its setter, which stores the byte and calls SetPortGCfg.
            // A change to one pin therefore re-sends the whole port direction, then SetPortGBitCfg
            // below sends the single pin as well.
            if (ioMode != 0)
                    PORTGDIRS=(m_PORTGDIR7==PORTDIRS.INPUT?0:1)<<7|(m_PORTGDIR6==PORTDIRS.INPUT?0:1)<<6|(m_PORTGDIR5==PORTDIRS.INPUT?0:1)<<5|(m_PORTGDIR4==PORTDIRS.INPUT?0:1)<<4|(m_PORTGDIR3==PORTDIRS.INPUT?0:1)<<3|
                        (m_PORTGDIR2==PORTDIRS.INPUT?0:1)<<2|(m_PORTGDIR1==PORTDIRS.INPUT?0:1)<<1|(m_PORTGDIR0==PORTDIRS.INPUT?0:1);
                    // The value passed to SetPortGBitCfg is the enum's integer value, while the
                    // combined byte above reduces it to 0 or 1.
                    SetPortGBitCfg(0,Convert.ToInt32(m_PORTGDIR0));}catch(Exception efault) { efault.ToString(); }}}
            /// <summary>
            /// Same as the other port G direction setters, written on one line. The if still covers
            /// only the PORTGDIRS assignment, not SetPortGBitCfg.
            /// </summary>
            public PORTDIRS PORTGDIR1
        { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return m_PORTGDIR1; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set { try { m_PORTGDIR1 = value; if (ioMode != 0) PORTGDIRS = (m_PORTGDIR7 == PORTDIRS.INPUT ? 0 : 1) << 7 | (m_PORTGDIR6 == PORTDIRS.INPUT ? 0 : 1) << 6 | (m_PORTGDIR5 == PORTDIRS.INPUT ? 0 : 1) << 5 | (m_PORTGDIR4 == PORTDIRS.INPUT ? 0 : 1) << 4 | (m_PORTGDIR3 == PORTDIRS.INPUT ? 0 : 1) << 3 | (m_PORTGDIR2 == PORTDIRS.INPUT ? 0 : 1) << 2 | (m_PORTGDIR1 == PORTDIRS.INPUT ? 0 : 1) << 1 | (m_PORTGDIR0 == PORTDIRS.INPUT ? 0 : 1); SetPortGBitCfg(1, Convert.ToInt32(m_PORTGDIR1)); } catch (Exception efault) { efault.ToString(); } } }

        /// <summary>
        /// Pins 2 to 7 repeat the PORTGDIR0 body with their own field and index. A change to the
        /// byte expression has to be made in every copy, including the port F setters, for the bit
        /// layout to stay the same across pins.
        /// </summary>
        public PORTDIRS PORTGDIR2
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]get{return m_PORTGDIR2;} [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]set
			{ 
			// Example with ioMode nonzero: if only m_PORTGDIR2 is not INPUT, the rebuilt byte is 1
			// << 2 = 4, which the PORTGDIRS setter stores and passes to SetPortGCfg.
			try { m_PORTGDIR2 = value;
            if (ioMode != 0)
                    PORTGDIRS=(m_PORTGDIR7==PORTDIRS.INPUT?0:1)<<7|(m_PORTGDIR6==PORTDIRS.INPUT?0:1)<<6|(m_PORTGDIR5==PORTDIRS.INPUT?0:1)<<5|(m_PORTGDIR4==PORTDIRS.INPUT?0:1)<<4|(m_PORTGDIR3==PORTDIRS.INPUT?0:1)<<3|
                        (m_PORTGDIR2==PORTDIRS.INPUT?0:1)<<2|(m_PORTGDIR1==PORTDIRS.INPUT?0:1)<<1|(m_PORTGDIR0==PORTDIRS.INPUT?0:1);
                    // Runs whether or not the combined byte was rebuilt, so the single pin is
                    // configured even while ioMode is zero.
                    SetPortGBitCfg(2,Convert.ToInt32(m_PORTGDIR2));}catch(Exception efault) { efault.ToString(); }}}
        public PORTDIRS PORTGDIR3
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]get{return m_PORTGDIR3;} [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]set
			{ 
			try { m_PORTGDIR3 = value;
            // The PORTGDIRS setter has its own try and catch, so an exception from SetPortGCfg
            // stops there and this assignment returns normally; SetPortGBitCfg below still runs
            // after such a failure.
            if (ioMode != 0)
                    PORTGDIRS=(m_PORTGDIR7==PORTDIRS.INPUT?0:1)<<7|(m_PORTGDIR6==PORTDIRS.INPUT?0:1)<<6|(m_PORTGDIR5==PORTDIRS.INPUT?0:1)<<5|(m_PORTGDIR4==PORTDIRS.INPUT?0:1)<<4|(m_PORTGDIR3==PORTDIRS.INPUT?0:1)<<3|
                        (m_PORTGDIR2==PORTDIRS.INPUT?0:1)<<2|(m_PORTGDIR1==PORTDIRS.INPUT?0:1)<<1|(m_PORTGDIR0==PORTDIRS.INPUT?0:1);
                    // Only SetPortGBitCfg or the enum conversion can throw into this catch, and by
                    // then m_PORTGDIR3 and, with ioMode nonzero, m_PORTGDIRS already hold the new
                    // values.
                    SetPortGBitCfg(3,Convert.ToInt32(m_PORTGDIR3));}catch(Exception efault) { efault.ToString(); }}}
        public PORTDIRS PORTGDIR4
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]get{return m_PORTGDIR4;} [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]set
			{ 
			try { m_PORTGDIR4 = value;
            // Bit 4 adds 16 to the byte when this pin is not INPUT; with pins 4 and 2 not INPUT
            // and the rest INPUT the byte is 16 | 4 = 20.
            if (ioMode != 0)
                    PORTGDIRS=(m_PORTGDIR7==PORTDIRS.INPUT?0:1)<<7|(m_PORTGDIR6==PORTDIRS.INPUT?0:1)<<6|(m_PORTGDIR5==PORTDIRS.INPUT?0:1)<<5|(m_PORTGDIR4==PORTDIRS.INPUT?0:1)<<4|(m_PORTGDIR3==PORTDIRS.INPUT?0:1)<<3|
                        (m_PORTGDIR2==PORTDIRS.INPUT?0:1)<<2|(m_PORTGDIR1==PORTDIRS.INPUT?0:1)<<1|(m_PORTGDIR0==PORTDIRS.INPUT?0:1);
                    SetPortGBitCfg(4,Convert.ToInt32(m_PORTGDIR4));}catch(Exception efault) { efault.ToString(); }}}
        public PORTDIRS PORTGDIR5
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]get{return m_PORTGDIR5;} [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]set
			{ 
			try { m_PORTGDIR5 = value;
            if (ioMode != 0)
                    PORTGDIRS=(m_PORTGDIR7==PORTDIRS.INPUT?0:1)<<7|(m_PORTGDIR6==PORTDIRS.INPUT?0:1)<<6|(m_PORTGDIR5==PORTDIRS.INPUT?0:1)<<5|(m_PORTGDIR4==PORTDIRS.INPUT?0:1)<<4|(m_PORTGDIR3==PORTDIRS.INPUT?0:1)<<3|
                        (m_PORTGDIR2==PORTDIRS.INPUT?0:1)<<2|(m_PORTGDIR1==PORTDIRS.INPUT?0:1)<<1|(m_PORTGDIR0==PORTDIRS.INPUT?0:1);
                    // The pin index 5 is a literal and must match the field m_PORTGDIR5 read
                    // above, or the single-pin call would configure a different pin from the one
                    // stored.
                    SetPortGBitCfg(5,Convert.ToInt32(m_PORTGDIR5));}catch(Exception efault) { efault.ToString(); }}}
        public PORTDIRS PORTGDIR6
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]get{return m_PORTGDIR6;} [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]set
			{ 
			try { m_PORTGDIR6 = value;
            // Pin 6 contributes 64 when not INPUT; the other seven terms are recomputed from their
            // fields on every call, not taken from m_PORTGDIRS.
            if (ioMode != 0)
                    PORTGDIRS=(m_PORTGDIR7==PORTDIRS.INPUT?0:1)<<7|(m_PORTGDIR6==PORTDIRS.INPUT?0:1)<<6|(m_PORTGDIR5==PORTDIRS.INPUT?0:1)<<5|(m_PORTGDIR4==PORTDIRS.INPUT?0:1)<<4|(m_PORTGDIR3==PORTDIRS.INPUT?0:1)<<3|
                        (m_PORTGDIR2==PORTDIRS.INPUT?0:1)<<2|(m_PORTGDIR1==PORTDIRS.INPUT?0:1)<<1|(m_PORTGDIR0==PORTDIRS.INPUT?0:1);
                    SetPortGBitCfg(6,Convert.ToInt32(m_PORTGDIR6));}catch(Exception efault) { efault.ToString(); }}}
        public PORTDIRS PORTGDIR7
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]get{return m_PORTGDIR7;} [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]set
			{ 
			try { m_PORTGDIR7 = value;
            // Bit 7 is the highest term, so these setters produce values from 0 up to 255, which
            // is every pin not INPUT. Only a direct PORTGDIRS write can store a value outside that
            // range.
            if (ioMode != 0)
                    PORTGDIRS=(m_PORTGDIR7==PORTDIRS.INPUT?0:1)<<7|(m_PORTGDIR6==PORTDIRS.INPUT?0:1)<<6|(m_PORTGDIR5==PORTDIRS.INPUT?0:1)<<5|(m_PORTGDIR4==PORTDIRS.INPUT?0:1)<<4|(m_PORTGDIR3==PORTDIRS.INPUT?0:1)<<3|
                        (m_PORTGDIR2==PORTDIRS.INPUT?0:1)<<2|(m_PORTGDIR1==PORTDIRS.INPUT?0:1)<<1|(m_PORTGDIR0==PORTDIRS.INPUT?0:1);
                    // Last of the port G direction setters; like the others it sends the enum's
                    // integer value for pin 7 after the combined byte.
                    SetPortGBitCfg(7,Convert.ToInt32(m_PORTGDIR7));}catch(Exception efault) { efault.ToString(); }}}
        /// <summary>
        /// Mirrors PORTFDATAS for port G through GetPortGData and SetPortGData. The int is passed
        /// on as given, so bits above the eighth are not stripped here, and a failed read returns
        /// 0.
        /// </summary>
        public int PORTGDATAS
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]get{int result=0;try { result=GetPortGData(); }catch(Exception efault) { efault.ToString(); } return result;} [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]set{try { SetPortGData(value); }catch(Exception efault) { efault.ToString(); }}}
        /// <summary>
        /// One pin of port G data, using GetPortGBit and SetPortGBit with the same 0/1 mapping as the
        /// port F pins. A failed read returns false.
        /// </summary>
        public bool PORTGDATA0
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]get{bool result=false;try { result=Convert.ToBoolean(GetPortGBit(0)); }catch(Exception efault) { efault.ToString(); } return result;} [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]set{try { SetPortGBit(0,Convert.ToInt32(value)); }catch(Exception efault) { efault.ToString(); }}}
        /// <summary>
        /// Each read goes to GetPortGBit again, so the result reflects the pin at the moment of the
        /// call.
        /// </summary>
        public bool PORTGDATA1
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]get{bool result=false;try { result=Convert.ToBoolean(GetPortGBit(1)); }catch(Exception efault) { efault.ToString(); } return result;} [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]set{try { SetPortGBit(1,Convert.ToInt32(value)); }catch(Exception efault) { efault.ToString(); }}}
        public bool PORTGDATA2
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]get{bool result=false;try { result=Convert.ToBoolean(GetPortGBit(2)); }catch(Exception efault) { efault.ToString(); } return result;} [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]set{try { SetPortGBit(2,Convert.ToInt32(value)); }catch(Exception efault) { efault.ToString(); }}}
        /// <summary>
        /// Writing true passes 1 and false passes 0 to SetPortGBit, whatever PORTGDIR3 currently
        /// says about the pin's direction.
        /// </summary>
        public bool PORTGDATA3
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]get{bool result=false;try { result=Convert.ToBoolean(GetPortGBit(3)); }catch(Exception efault) { efault.ToString(); } return result;} [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]set{try { SetPortGBit(3,Convert.ToInt32(value)); }catch(Exception efault) { efault.ToString(); }}}
        public bool PORTGDATA4
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]get{bool result=false;try { result=Convert.ToBoolean(GetPortGBit(4)); }catch(Exception efault) { efault.ToString(); } return result;} [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]set{try { SetPortGBit(4,Convert.ToInt32(value)); }catch(Exception efault) { efault.ToString(); }}}
        public bool PORTGDATA5
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]get{bool result=false;try { result=Convert.ToBoolean(GetPortGBit(5)); }catch(Exception efault) { efault.ToString(); } return result;} [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]set{try { SetPortGBit(5,Convert.ToInt32(value)); }catch(Exception efault) { efault.ToString(); }}}
        public bool PORTGDATA6
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]get{bool result=false;try { result=Convert.ToBoolean(GetPortGBit(6)); }catch(Exception efault) { efault.ToString(); } return result;} [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]set{try { SetPortGBit(6,Convert.ToInt32(value)); }catch(Exception efault) { efault.ToString(); }}}
        /// <summary>
        /// Pin 7 data is read and written one bit at a time here, separately from the whole-port
        /// PORTGDATAS path.
        /// </summary>
        public bool PORTGDATA7
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]get{bool result=false;try { result=Convert.ToBoolean(GetPortGBit(7)); }catch(Exception efault) { efault.ToString(); } return result;} [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]set{try { SetPortGBit(7,Convert.ToInt32(value)); }catch(Exception efault) { efault.ToString(); }}}
        /// <summary>
        /// Combined direction byte for port H. It is stored unmasked before SetPortHCfg runs, so a
        /// failure there still leaves the new value in m_PORTHDIRS.
        /// </summary>
        public int PORTHDIRS
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]get{return m_PORTHDIRS;} [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]set
			{ 
			// The getter returns m_PORTHDIRS rather than reading the port, so it reports the last
			// value assigned even if SetPortHCfg failed.
			try { m_PORTHDIRS = value;
                    // SetPortHCfg receives the same int that was stored. Its exceptions end in
                    // this catch, so callers assigning PORTHDIRS never see them.
                    SetPortHCfg(value);}catch(Exception efault) { efault.ToString(); }}}
		#endregion
		#endregion


    }

}

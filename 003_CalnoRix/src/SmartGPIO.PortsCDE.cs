/*
 * Exposes the direction and data of ports C, D and E of the SmartGPIO component as properties,
 * each a thin wrapper over device calls such as SetPortCData, GetPortDBit and SetPortEBitCfg. The
 * per-pin direction properties keep their value in a field for each pin. When ioMode is nonzero,
 * they also pack the eight fields of their port into one byte and assign it to that port's
 * whole-port direction property, which caches the byte and writes the port. The data properties
 * keep no state, so each read or write goes straight to the device. Each accessor that calls the
 * device wraps the call in a try block that drops any exception, so a failed read returns 0 or
 * false and a failed write returns quietly.
 */
using System;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;

namespace CalnoRix
{
    public partial class SmartGPIO : Component
    {
        /// <summary>
        /// Direction of port C pin 7. The getter returns the stored field and never asks the
        /// device. The setter stores the value first because the rebuild below reads portCdir7 back
        /// into bit 7. If the field were set after the rebuild, bit 7 would carry the old
        /// direction.
        /// </summary>
        public SmartGPIO.PORTDIRS PORTCDIR7
        {
            // NoInlining keeps each accessor as its own method that the JIT will not inline into
            // callers. Every accessor in this file carries the attribute.
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return portCdir7;
            }
            [MethodImpl(MethodImplOptions.NoInlining)] set
            {
                // If any step in this block throws, the steps after it are skipped. portCdir7
                // already holds the new value by then, so the getter can report a direction that
                // never reached the device.
                try
                {
                    portCdir7 = value;
                    // The full register is rewritten only when ioMode is nonzero. With ioMode
                    // zero, only the single-bit call below reaches the device.
                    if (this.ioMode != 0)
                    {
                        // Rebuilds the whole direction byte from the eight stored pin fields. Bit
                        // n is 1 when portCdirn is nonzero. So any nonzero
                        // enum value counts as 1, not its own number. For example, with only pins
                        // 7 and 0 nonzero the result is 1<<7 | 1 = 129. The assignment goes
                        // through the PORTCDIRS setter, which writes the whole port.
                        this.PORTCDIRS = ((this.portCdir7 == PORTDIRS.INPUT ? 0 : 1) << 7 | (this.portCdir6 == PORTDIRS.INPUT ? 0 : 1) << 6 | (this.portCdir5 == PORTDIRS.INPUT ? 0 : 1) << 5 | (this.portCdir4 == PORTDIRS.INPUT ? 0 : 1) << 4 | (this.portCdir3 == PORTDIRS.INPUT ? 0 : 1) << 3 | (this.portCdir2 == PORTDIRS.INPUT ? 0 : 1) << 2 | (this.portCdir1 == PORTDIRS.INPUT ? 0 : 1) << 1 | (this.portCdir0 == PORTDIRS.INPUT ? 0 : 1));
                    }
                    // Convert.ToInt32 on the enum passes its underlying number, not a 0 or 1 flag.
                    // With ioMode nonzero, this pin's direction is sent twice: first inside the
                    // whole byte above, then here on its own.
                    SetPortCBitCfg(7, Convert.ToInt32(this.portCdir7));
                }
                catch (Exception ex)
                {
                    // ToString builds the exception text and the result is thrown away. Nothing is
                    // logged or rethrown, so the caller sees no sign of the failure.
                    ex.ToString();
                }
            }
        }

        /// <summary>
        /// Whole port C data as an int. Nothing is cached: each read calls GetPortCData, and each
        /// write passes the int unchanged to SetPortCData, with no masking to eight bits in this
        /// setter.
        /// </summary>
        public int PORTCDATAS
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                // Starts at 0, so a failed read returns 0. A caller cannot tell that apart from a
                // read that really returned 0.
                int num = 0;
                try
                {
                    num = GetPortCData();
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
                return num;
            }
            [MethodImpl(MethodImplOptions.NoInlining)] set
            {
                try
                {
                    SetPortCData(value);
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
            }
        }
        /// <summary>
        /// Port C pin 0 as a bool, with one device call per access and no cached copy. PORTCDATA1
        /// to PORTCDATA7 repeat this shape, and only the pin number passed to GetPortCBit and
        /// SetPortCBit changes.
        /// </summary>
        public bool PORTCDATA0
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                // False is the fallback, so a failed read looks the same as a pin that read 0.
                bool result = false;
                try
                {
                    // Convert.ToBoolean gives true for any nonzero value GetPortCBit returns, not only
                    // 1.
                    result = Convert.ToBoolean(GetPortCBit(0));
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
                return result;
            }
            [MethodImpl(MethodImplOptions.NoInlining)] set
            {
                try
                {
                    // Convert.ToInt32 turns true into 1 and false into 0, so SetPortCBit only ever
                    // receives 0 or 1 from here.
                    SetPortCBit(0, Convert.ToInt32(value));
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
            }
        }
        /// <summary>
        /// Pin 1 of port C. Each access is one device call, so reading all eight pins through these
        /// properties costs eight calls where PORTCDATAS costs one.
        /// </summary>
        public bool PORTCDATA1
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                bool result = false;
                try
                {
                    result = Convert.ToBoolean(GetPortCBit(1));
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
                return result;
            }
            [MethodImpl(MethodImplOptions.NoInlining)] set
            {
                try
                {
                    SetPortCBit(1, Convert.ToInt32(value));
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
            }
        }
        /// <summary>
        /// Pin 2 of port C, on the same read and write path as PORTCDATA0.
        /// </summary>
        public bool PORTCDATA2
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                bool result = false;
                try
                {
                    result = Convert.ToBoolean(GetPortCBit(2));
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
                return result;
            }
            [MethodImpl(MethodImplOptions.NoInlining)] set
            {
                try
                {
                    SetPortCBit(2, Convert.ToInt32(value));
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
            }
        }
        /// <summary>
        /// Pin 3 of port C. A read and then a write are two separate device calls, and nothing here
        /// holds the port steady between them.
        /// </summary>
        public bool PORTCDATA3
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                bool result = false;
                try
                {
                    result = Convert.ToBoolean(GetPortCBit(3));
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
                return result;
            }
            [MethodImpl(MethodImplOptions.NoInlining)] set
            {
                try
                {
                    SetPortCBit(3, Convert.ToInt32(value));
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
            }
        }
        /// <summary>
        /// Pin 4 of port C. Writing false sends 0 and writing true sends 1.
        /// </summary>
        public bool PORTCDATA4
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                bool result = false;
                try
                {
                    result = Convert.ToBoolean(GetPortCBit(4));
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
                return result;
            }
            [MethodImpl(MethodImplOptions.NoInlining)] set
            {
                try
                {
                    SetPortCBit(4, Convert.ToInt32(value));
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
            }
        }
        /// <summary>
        /// Pin 5 of port C. A failed write is dropped in the catch, so the setter gives no sign
        /// that the pin kept its old state.
        /// </summary>
        public bool PORTCDATA5
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                bool result = false;
                try
                {
                    result = Convert.ToBoolean(GetPortCBit(5));
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
                return result;
            }
            [MethodImpl(MethodImplOptions.NoInlining)] set
            {
                try
                {
                    SetPortCBit(5, Convert.ToInt32(value));
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
            }
        }
        /// <summary>
        /// Pin 6 of port C, same shape as the other data pins.
        /// </summary>
        public bool PORTCDATA6
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                bool result = false;
                try
                {
                    result = Convert.ToBoolean(GetPortCBit(6));
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
                return result;
            }
            [MethodImpl(MethodImplOptions.NoInlining)] set
            {
                try
                {
                    SetPortCBit(6, Convert.ToInt32(value));
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
            }
        }
        /// <summary>
        /// Pin 7 of port C. It addresses one pin by number through SetPortCBit, whereas PORTCDATAS
        /// sends a whole int in one call.
        /// </summary>
        public bool PORTCDATA7
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                bool result = false;
                try
                {
                    result = Convert.ToBoolean(GetPortCBit(7));
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
                return result;
            }
            [MethodImpl(MethodImplOptions.NoInlining)] set
            {
                try
                {
                    SetPortCBit(7, Convert.ToInt32(value));
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
            }
        }
        /// <summary>
        /// Whole direction byte of port D. The getter returns the cached portDdirs, the last value
        /// assigned, not a value read back from the device. The pin setters below assign it only
        /// when ioMode is nonzero, so only then does it follow the packed per-pin fields.
        /// </summary>
        public int PORTDDIRS
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return portDdirs;
            }
            [MethodImpl(MethodImplOptions.NoInlining)] set
            {
                try
                {
                    // The cached value is stored before the device call. If SetPortDCfg throws,
                    // the exception is dropped below and PORTDDIRS still returns the new value.
                    portDdirs = value;
                    SetPortDCfg(value);
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
            }
        }
        /// <summary>
        /// Direction of port D pin 0. It follows the same order as PORTCDIR7: store the field,
        /// rebuild the whole byte if ioMode is nonzero, then write the single bit.
        /// </summary>
        public SmartGPIO.PORTDIRS PORTDDIR0
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return portDdir0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)] set
            {
                try
                {
                    // Stored before the rebuild, which reads portDdir0 back into bit 0.
                    portDdir0 = value;
                    if (this.ioMode != 0)
                    {
                        // Same rebuild as for port C, but for port D. Each portDdirn that is
                        // nonzero becomes bit n. For example, pins 3 and 1
                        // nonzero gives 8 | 2 = 10. The result goes through the PORTDDIRS setter,
                        // which updates portDdirs and writes the port.
                        this.PORTDDIRS = ((this.portDdir7 == PORTDIRS.INPUT ? 0 : 1) << 7 | (this.portDdir6 == PORTDIRS.INPUT ? 0 : 1) << 6 | (this.portDdir5 == PORTDIRS.INPUT ? 0 : 1) << 5 | (this.portDdir4 == PORTDIRS.INPUT ? 0 : 1) << 4 | (this.portDdir3 == PORTDIRS.INPUT ? 0 : 1) << 3 | (this.portDdir2 == PORTDIRS.INPUT ? 0 : 1) << 2 | (this.portDdir1 == PORTDIRS.INPUT ? 0 : 1) << 1 | (this.portDdir0 == PORTDIRS.INPUT ? 0 : 1));
                    }
                    // Runs in both modes, after any full-port write. The enum's underlying number
                    // is passed as the setting for bit 0.
                    SetPortDBitCfg(0, Convert.ToInt32(this.portDdir0));
                }
                catch (Exception ex)
                {
                    // An exception from the rebuild or from SetPortDBitCfg ends here, so the
                    // setter returns normally either way.
                    ex.ToString();
                }
            }
        }
        /// <summary>
        /// Direction of port D pin 1. If only pin 1 differs from INPUT, the rebuild assigns 1
        /// &lt;&lt; 1 = 2 to PORTDDIRS.
        /// </summary>
        public SmartGPIO.PORTDIRS PORTDDIR1
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return portDdir1;
            }
            [MethodImpl(MethodImplOptions.NoInlining)] set
            {
                try
                {
                    portDdir1 = value;
                    if (this.ioMode != 0)
                    {
                        // Every port D pin setter assigns this same expression. The packed byte
                        // therefore depends only on the eight stored fields, not on which pin set
                        // off the rebuild. Only the single-bit call that follows differs.
                        this.PORTDDIRS = ((this.portDdir7 == PORTDIRS.INPUT ? 0 : 1) << 7 | (this.portDdir6 == PORTDIRS.INPUT ? 0 : 1) << 6 | (this.portDdir5 == PORTDIRS.INPUT ? 0 : 1) << 5 | (this.portDdir4 == PORTDIRS.INPUT ? 0 : 1) << 4 | (this.portDdir3 == PORTDIRS.INPUT ? 0 : 1) << 3 | (this.portDdir2 == PORTDIRS.INPUT ? 0 : 1) << 2 | (this.portDdir1 == PORTDIRS.INPUT ? 0 : 1) << 1 | (this.portDdir0 == PORTDIRS.INPUT ? 0 : 1));
                    }
                    SetPortDBitCfg(1, Convert.ToInt32(this.portDdir1));
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
            }
        }
        /// <summary>
        /// Direction of port D pin 2. If only pin 2 differs from INPUT, the packed byte is 1
        /// &lt;&lt; 2 = 4.
        /// </summary>
        public SmartGPIO.PORTDIRS PORTDDIR2
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return portDdir2;
            }
            [MethodImpl(MethodImplOptions.NoInlining)] set
            {
                try
                {
                    portDdir2 = value;
                    if (this.ioMode != 0)
                    {
                        this.PORTDDIRS = ((this.portDdir7 == PORTDIRS.INPUT ? 0 : 1) << 7 | (this.portDdir6 == PORTDIRS.INPUT ? 0 : 1) << 6 | (this.portDdir5 == PORTDIRS.INPUT ? 0 : 1) << 5 | (this.portDdir4 == PORTDIRS.INPUT ? 0 : 1) << 4 | (this.portDdir3 == PORTDIRS.INPUT ? 0 : 1) << 3 | (this.portDdir2 == PORTDIRS.INPUT ? 0 : 1) << 2 | (this.portDdir1 == PORTDIRS.INPUT ? 0 : 1) << 1 | (this.portDdir0 == PORTDIRS.INPUT ? 0 : 1));
                    }
                    SetPortDBitCfg(2, Convert.ToInt32(this.portDdir2));
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
            }
        }
        /// <summary>
        /// Direction of port D pin 3. If pins 3 and 2 differ from INPUT, the packed byte is 8 | 4 =
        /// 12.
        /// </summary>
        public SmartGPIO.PORTDIRS PORTDDIR3
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return portDdir3;
            }
            [MethodImpl(MethodImplOptions.NoInlining)] set
            {
                try
                {
                    portDdir3 = value;
                    if (this.ioMode != 0)
                    {
                        this.PORTDDIRS = ((this.portDdir7 == PORTDIRS.INPUT ? 0 : 1) << 7 | (this.portDdir6 == PORTDIRS.INPUT ? 0 : 1) << 6 | (this.portDdir5 == PORTDIRS.INPUT ? 0 : 1) << 5 | (this.portDdir4 == PORTDIRS.INPUT ? 0 : 1) << 4 | (this.portDdir3 == PORTDIRS.INPUT ? 0 : 1) << 3 | (this.portDdir2 == PORTDIRS.INPUT ? 0 : 1) << 2 | (this.portDdir1 == PORTDIRS.INPUT ? 0 : 1) << 1 | (this.portDdir0 == PORTDIRS.INPUT ? 0 : 1));
                    }
                    // Reached only if the rebuild did not throw. Otherwise control jumps to the
                    // catch and this pin's single-bit write never happens.
                    SetPortDBitCfg(3, Convert.ToInt32(this.portDdir3));
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
            }
        }
        /// <summary>
        /// Direction of port D pin 4. If only pin 4 differs from INPUT, the packed byte is 1
        /// &lt;&lt; 4 = 16.
        /// </summary>
        public SmartGPIO.PORTDIRS PORTDDIR4
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return portDdir4;
            }
            [MethodImpl(MethodImplOptions.NoInlining)] set
            {
                try
                {
                    portDdir4 = value;
                    if (this.ioMode != 0)
                    {
                        this.PORTDDIRS = ((this.portDdir7 == PORTDIRS.INPUT ? 0 : 1) << 7 | (this.portDdir6 == PORTDIRS.INPUT ? 0 : 1) << 6 | (this.portDdir5 == PORTDIRS.INPUT ? 0 : 1) << 5 | (this.portDdir4 == PORTDIRS.INPUT ? 0 : 1) << 4 | (this.portDdir3 == PORTDIRS.INPUT ? 0 : 1) << 3 | (this.portDdir2 == PORTDIRS.INPUT ? 0 : 1) << 2 | (this.portDdir1 == PORTDIRS.INPUT ? 0 : 1) << 1 | (this.portDdir0 == PORTDIRS.INPUT ? 0 : 1));
                    }
                    SetPortDBitCfg(4, Convert.ToInt32(this.portDdir4));
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
            }
        }
        /// <summary>
        /// Direction of port D pin 5. If only pin 5 differs from INPUT, the packed byte is 32.
        /// </summary>
        public SmartGPIO.PORTDIRS PORTDDIR5
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return portDdir5;
            }
            [MethodImpl(MethodImplOptions.NoInlining)] set
            {
                try
                {
                    portDdir5 = value;
                    if (this.ioMode != 0)
                    {
                        this.PORTDDIRS = ((this.portDdir7 == PORTDIRS.INPUT ? 0 : 1) << 7 | (this.portDdir6 == PORTDIRS.INPUT ? 0 : 1) << 6 | (this.portDdir5 == PORTDIRS.INPUT ? 0 : 1) << 5 | (this.portDdir4 == PORTDIRS.INPUT ? 0 : 1) << 4 | (this.portDdir3 == PORTDIRS.INPUT ? 0 : 1) << 3 | (this.portDdir2 == PORTDIRS.INPUT ? 0 : 1) << 2 | (this.portDdir1 == PORTDIRS.INPUT ? 0 : 1) << 1 | (this.portDdir0 == PORTDIRS.INPUT ? 0 : 1));
                    }
                    SetPortDBitCfg(5, Convert.ToInt32(this.portDdir5));
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
            }
        }
        /// <summary>
        /// Direction of port D pin 6. If pins 6 and 0 differ from INPUT, the packed byte is 64 | 1
        /// = 65.
        /// </summary>
        public SmartGPIO.PORTDIRS PORTDDIR6
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return portDdir6;
            }
            [MethodImpl(MethodImplOptions.NoInlining)] set
            {
                try
                {
                    portDdir6 = value;
                    if (this.ioMode != 0)
                    {
                        this.PORTDDIRS = ((this.portDdir7 == PORTDIRS.INPUT ? 0 : 1) << 7 | (this.portDdir6 == PORTDIRS.INPUT ? 0 : 1) << 6 | (this.portDdir5 == PORTDIRS.INPUT ? 0 : 1) << 5 | (this.portDdir4 == PORTDIRS.INPUT ? 0 : 1) << 4 | (this.portDdir3 == PORTDIRS.INPUT ? 0 : 1) << 3 | (this.portDdir2 == PORTDIRS.INPUT ? 0 : 1) << 2 | (this.portDdir1 == PORTDIRS.INPUT ? 0 : 1) << 1 | (this.portDdir0 == PORTDIRS.INPUT ? 0 : 1));
                    }
                    SetPortDBitCfg(6, Convert.ToInt32(this.portDdir6));
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
            }
        }
        /// <summary>
        /// Direction of port D pin 7, the top bit. If all eight pins differ from INPUT the byte is
        /// 255, and if all eight are INPUT it is 0.
        /// </summary>
        public SmartGPIO.PORTDIRS PORTDDIR7
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return portDdir7;
            }
            [MethodImpl(MethodImplOptions.NoInlining)] set
            {
                try
                {
                    portDdir7 = value;
                    // With ioMode zero, portDdirs is left as it was. The PORTDDIRS getter can then
                    // disagree with what the per-pin fields would pack to.
                    if (this.ioMode != 0)
                    {
                        this.PORTDDIRS = ((this.portDdir7 == PORTDIRS.INPUT ? 0 : 1) << 7 | (this.portDdir6 == PORTDIRS.INPUT ? 0 : 1) << 6 | (this.portDdir5 == PORTDIRS.INPUT ? 0 : 1) << 5 | (this.portDdir4 == PORTDIRS.INPUT ? 0 : 1) << 4 | (this.portDdir3 == PORTDIRS.INPUT ? 0 : 1) << 3 | (this.portDdir2 == PORTDIRS.INPUT ? 0 : 1) << 2 | (this.portDdir1 == PORTDIRS.INPUT ? 0 : 1) << 1 | (this.portDdir0 == PORTDIRS.INPUT ? 0 : 1));
                    }
                    SetPortDBitCfg(7, Convert.ToInt32(this.portDdir7));
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
            }
        }
        /// <summary>
        /// Whole port D data, uncached, in the same pattern as PORTCDATAS. Each read calls
        /// GetPortDData, and each write passes the int unchanged to SetPortDData.
        /// </summary>
        public int PORTDDATAS
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                // A failed read leaves this at 0, which is then returned as if it were the data.
                int num = 0;
                try
                {
                    num = GetPortDData();
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
                return num;
            }
            [MethodImpl(MethodImplOptions.NoInlining)] set
            {
                try
                {
                    SetPortDData(value);
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
            }
        }
        /// <summary>
        /// Port D pin 0 as a bool. It holds no state, so each get and each set is one device call.
        /// PORTDDATA1 to PORTDDATA7 repeat it, with the pin number as the only change.
        /// </summary>
        public bool PORTDDATA0
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                bool result = false;
                try
                {
                    // Port D reads go through GetPortDBit. Any nonzero result reads as true, and a
                    // failure reads as false.
                    result = Convert.ToBoolean(GetPortDBit(0));
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
                return result;
            }
            [MethodImpl(MethodImplOptions.NoInlining)] set
            {
                try
                {
                    // Port D writes go through SetPortDBit with 1 for true and 0 for false.
                    SetPortDBit(0, Convert.ToInt32(value));
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
            }
        }
        /// <summary>
        /// Pin 1 of port D, same path as PORTDDATA0.
        /// </summary>
        public bool PORTDDATA1
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                bool result = false;
                try
                {
                    result = Convert.ToBoolean(GetPortDBit(1));
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
                return result;
            }
            [MethodImpl(MethodImplOptions.NoInlining)] set
            {
                try
                {
                    SetPortDBit(1, Convert.ToInt32(value));
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
            }
        }
        /// <summary>
        /// Pin 2 of port D. Reading all eight pins through these properties costs eight calls to
        /// GetPortDBit.
        /// </summary>
        public bool PORTDDATA2
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                bool result = false;
                try
                {
                    result = Convert.ToBoolean(GetPortDBit(2));
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
                return result;
            }
            [MethodImpl(MethodImplOptions.NoInlining)] set
            {
                try
                {
                    SetPortDBit(2, Convert.ToInt32(value));
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
            }
        }
        /// <summary>
        /// Pin 3 of port D. A failed write is dropped, so the caller cannot tell it from one that
        /// succeeded.
        /// </summary>
        public bool PORTDDATA3
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                bool result = false;
                try
                {
                    result = Convert.ToBoolean(GetPortDBit(3));
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
                return result;
            }
            [MethodImpl(MethodImplOptions.NoInlining)] set
            {
                try
                {
                    SetPortDBit(3, Convert.ToInt32(value));
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
            }
        }
        /// <summary>
        /// Pin 4 of port D, same shape as the other data pins.
        /// </summary>
        public bool PORTDDATA4
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                bool result = false;
                try
                {
                    result = Convert.ToBoolean(GetPortDBit(4));
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
                return result;
            }
            [MethodImpl(MethodImplOptions.NoInlining)] set
            {
                try
                {
                    SetPortDBit(4, Convert.ToInt32(value));
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
            }
        }
        /// <summary>
        /// Pin 5 of port D. True is sent as 1 and false as 0.
        /// </summary>
        public bool PORTDDATA5
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                bool result = false;
                try
                {
                    result = Convert.ToBoolean(GetPortDBit(5));
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
                return result;
            }
            [MethodImpl(MethodImplOptions.NoInlining)] set
            {
                try
                {
                    SetPortDBit(5, Convert.ToInt32(value));
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
            }
        }
        /// <summary>
        /// Pin 6 of port D, same read and write path as PORTDDATA0.
        /// </summary>
        public bool PORTDDATA6
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                bool result = false;
                try
                {
                    result = Convert.ToBoolean(GetPortDBit(6));
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
                return result;
            }
            [MethodImpl(MethodImplOptions.NoInlining)] set
            {
                try
                {
                    SetPortDBit(6, Convert.ToInt32(value));
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
            }
        }
        /// <summary>
        /// Pin 7 of port D. It addresses one pin by number, whereas PORTDDATAS sends a whole int in
        /// one call.
        /// </summary>
        public bool PORTDDATA7
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                bool result = false;
                try
                {
                    result = Convert.ToBoolean(GetPortDBit(7));
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
                return result;
            }
            [MethodImpl(MethodImplOptions.NoInlining)] set
            {
                try
                {
                    SetPortDBit(7, Convert.ToInt32(value));
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
            }
        }
        /// <summary>
        /// Whole direction byte of port E, cached in portEdirs. PORTEDIR0 assigns it when ioMode is
        /// nonzero. Assigning it directly writes the port but leaves portEdir0 to portEdir7
        /// unchanged, so the per-pin getters keep their old values.
        /// </summary>
        public int PORTEDIRS
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return portEdirs;
            }
            [MethodImpl(MethodImplOptions.NoInlining)] set
            {
                try
                {
                    // Cached before the device call, so a failed SetPortECfg still leaves the new
                    // value visible through the getter.
                    portEdirs = value;
                    SetPortECfg(value);
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
            }
        }
        /// <summary>
        /// Direction of port E pin 0. It stores the field, rebuilds the port E byte when ioMode is
        /// nonzero, then writes the single bit through SetPortEBitCfg.
        /// </summary>
        public SmartGPIO.PORTDIRS PORTEDIR0
        {
            // Returns the stored field only. The device is not asked.
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return portEdir0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)] set
            {
                try
                {
                    // Stored first so the rebuild packs the new value into bit 0.
                    portEdir0 = value;
                    if (this.ioMode != 0)
                    {
                        // Port E rebuild. Bit n is 1 when portEdirn is nonzero.
                        // For example, only pin 0 nonzero gives 1. The result goes through
                        // the PORTEDIRS setter.
                        this.PORTEDIRS = ((this.portEdir7 == PORTDIRS.INPUT ? 0 : 1) << 7 | (this.portEdir6 == PORTDIRS.INPUT ? 0 : 1) << 6 | (this.portEdir5 == PORTDIRS.INPUT ? 0 : 1) << 5 | (this.portEdir4 == PORTDIRS.INPUT ? 0 : 1) << 4 | (this.portEdir3 == PORTDIRS.INPUT ? 0 : 1) << 3 | (this.portEdir2 == PORTDIRS.INPUT ? 0 : 1) << 2 | (this.portEdir1 == PORTDIRS.INPUT ? 0 : 1) << 1 | (this.portEdir0 == PORTDIRS.INPUT ? 0 : 1));
                    }
                    // The single pin goes through SetPortEBitCfg in both modes, after any full-port
                    // write.
                    SetPortEBitCfg(0, Convert.ToInt32(this.portEdir0));
                }
                catch (Exception ex)
                {
                    // Exceptions from either device write end here and are dropped, so the new
                    // portEdir0 stays stored even when the device write fails.
                    ex.ToString();
                }
            }
        }
    }
}

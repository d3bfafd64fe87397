/*
 * Exposes the direction and data of two eight-pin ports, E and F, as component properties that
 * forward to helper methods. Each direction setter first stores its pin's PORTDIRS value in a
 * field. Then, depending on ioMode, it either rebuilds the whole port's eight-bit mask from all
 * the stored pin fields and assigns it to the port-wide direction property, or sends only that pin
 * through a per-pin configuration call. Because the mask is rebuilt from the fields, those fields
 * are shared state: each one must already hold its intended direction before any sibling setter
 * runs in packed mode. The data properties read and write the port E byte, or single port E bits,
 * on every access, and each accessor turns a thrown exception into a default result instead of
 * passing it on.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CalnoRix
{
public partial class SmartGPIO : System.ComponentModel.Component
{

    #region DIO direction check
    //---------------------------------------------------
    //  Port E direction check
    //----------------------------------------------------
    public PORTDIRS PORTEDIR1
    {
        // Returns only the stored field and does not query the device. The value is the last one
        // assigned, even when the configuration call that followed it threw.
        get
        {
            return portEdir1;
        }
        set
        {
            // Any exception from the packed or per-pin call ends the setter without reaching the
            // caller. The field keeps the new value because it is assigned before the call.
            try 
            {
                // When ioMode is set, all eight port E pin fields are packed into one byte and
                // sent through PORTEDIRS. Otherwise only this pin is sent, through SetPortEBitCfg.
                if (ioMode != 0)
                {
                    // The field must be stored before the mask is built. The expression below
                    // reads portEdir1, so assigning afterwards would send this pin's previous
                    // direction.
                    portEdir1 = value;
                    // Bit n holds pin n: pin 7 goes to bit 7 and pin 0 (portEdir0) to bit 0. Each
                    // pin contributes 1 when its field is non-zero and 0 otherwise, so the result
                    // stays within 0..255.
                    PORTEDIRS = ((portEdir7 != PORTDIRS.INPUT ? 1 : 0) << 7)
                              | ((portEdir6 != PORTDIRS.INPUT ? 1 : 0) << 6)
                              | ((portEdir5 != PORTDIRS.INPUT ? 1 : 0) << 5)
                              | ((portEdir4 != PORTDIRS.INPUT ? 1 : 0) << 4)
                              | ((portEdir3 != PORTDIRS.INPUT ? 1 : 0) << 3)
                              | ((portEdir2 != PORTDIRS.INPUT ? 1 : 0) << 2)
                              | ((portEdir1 != PORTDIRS.INPUT ? 1 : 0) << 1)
                              | (portEdir0 != PORTDIRS.INPUT ? 1 : 0);
                }
                else
                {
                    portEdir1 = value;
                    // The pin number is the first argument (1 for this pin), and the enum code 0
                    // or 1 is the second.
                    SetPortEBitCfg(1, Convert.ToInt32(portEdir1));
                }
            }
            catch(Exception ex)
            {
                ex.ToString();
            }
        }
    }

    /// <summary>
    /// Pin 2 of port E: bit 2 (value 4) of the packed mask, or index 2 in the per-pin call.
    /// </summary>
    public PORTDIRS PORTEDIR2
    {
        get
        {
            return portEdir2;
        }
        set
        {
            try 
            {
                if (ioMode != 0)
                {
                    portEdir2 = value;
                    // Worked example: if only pins 1 and 3 differ from INPUT, the mask is (1 << 3)
                    // | (1 << 1) = 8 + 2 = 10. The other six bits come from the fields as last
                    // stored, so a pin never set since construction contributes whatever its field
                    // initially holds.
                    PORTEDIRS = ((portEdir7 != PORTDIRS.INPUT ? 1 : 0) << 7)
                              | ((portEdir6 != PORTDIRS.INPUT ? 1 : 0) << 6)
                              | ((portEdir5 != PORTDIRS.INPUT ? 1 : 0) << 5)
                              | ((portEdir4 != PORTDIRS.INPUT ? 1 : 0) << 4)
                              | ((portEdir3 != PORTDIRS.INPUT ? 1 : 0) << 3)
                              | ((portEdir2 != PORTDIRS.INPUT ? 1 : 0) << 2)
                              | ((portEdir1 != PORTDIRS.INPUT ? 1 : 0) << 1)
                              | (portEdir0 != PORTDIRS.INPUT ? 1 : 0);
                }
                else
                {
                    portEdir2 = value;
                    // Only pin 2 is sent here. The other port E pin fields are left as they are,
                    // and no port-wide mask is recomputed.
                    SetPortEBitCfg(2, Convert.ToInt32(portEdir2));
                }
            }
            catch(Exception ex)
            {
                ex.ToString();
            }
        }
    }


    /// <summary>
    /// Pin 3 of port E: bit 3 (value 8) in packed mode, or per-pin index 3 otherwise.
    /// </summary>
    public PORTDIRS PORTEDIR3
    {
        get
        {
            return portEdir3;
        }
        set
        {
            try 
            {
                if (ioMode != 0)
                {
                    // Assigned before the mask is built so that bit 3 carries the new direction
                    // and not the old one.
                    portEdir3 = value;
                    PORTEDIRS = ((portEdir7 != PORTDIRS.INPUT ? 1 : 0) << 7)
                              | ((portEdir6 != PORTDIRS.INPUT ? 1 : 0) << 6)
                              | ((portEdir5 != PORTDIRS.INPUT ? 1 : 0) << 5)
                              | ((portEdir4 != PORTDIRS.INPUT ? 1 : 0) << 4)
                              | ((portEdir3 != PORTDIRS.INPUT ? 1 : 0) << 3)
                              | ((portEdir2 != PORTDIRS.INPUT ? 1 : 0) << 2)
                              | ((portEdir1 != PORTDIRS.INPUT ? 1 : 0) << 1)
                              | (portEdir0 != PORTDIRS.INPUT ? 1 : 0);
                }
                else
                {
                    portEdir3 = value;
                    // Per-pin path for index 3. The other seven port E fields are not read here,
                    // unlike the packed path.
                    SetPortEBitCfg(3, Convert.ToInt32(portEdir3));
                }
            }
            catch(Exception ex)
            {
                ex.ToString();
            }
        }
    }


    /// <summary>
    /// Pin 4 of port E, which maps to bit 4 (value 16) in packed mode.
    /// </summary>
    public PORTDIRS PORTEDIR4
    {
        get
        {
            return portEdir4;
        }
        set
        {
            try 
            {
                if (ioMode != 0)
                {
                    portEdir4 = value;
                    // Example: pins 4 to 7 not INPUT and pins 0 to 3 INPUT gives 16 + 32 + 64 +
                    // 128 = 240.
                    PORTEDIRS = ((portEdir7 != PORTDIRS.INPUT ? 1 : 0) << 7)
                              | ((portEdir6 != PORTDIRS.INPUT ? 1 : 0) << 6)
                              | ((portEdir5 != PORTDIRS.INPUT ? 1 : 0) << 5)
                              | ((portEdir4 != PORTDIRS.INPUT ? 1 : 0) << 4)
                              | ((portEdir3 != PORTDIRS.INPUT ? 1 : 0) << 3)
                              | ((portEdir2 != PORTDIRS.INPUT ? 1 : 0) << 2)
                              | ((portEdir1 != PORTDIRS.INPUT ? 1 : 0) << 1)
                              | (portEdir0 != PORTDIRS.INPUT ? 1 : 0);
                }
                else
                {
                    portEdir4 = value;
                    SetPortEBitCfg(4, Convert.ToInt32(portEdir4));
                }
            }
            catch(Exception ex)
            {
                ex.ToString();
            }
        }
    }


    /// <summary>
    /// Pin 5 of port E, which maps to bit 5 (value 32) in packed mode.
    /// </summary>
    public PORTDIRS PORTEDIR5
    {
        get
        {
            return portEdir5;
        }
        set
        {
            try 
            {
                if (ioMode != 0)
                {
                    portEdir5 = value;
                    // Changing only pin 5 from INPUT to another direction adds 32 to the mask, so
                    // 10 becomes 42. Changing it back subtracts the same amount.
                    PORTEDIRS = ((portEdir7 != PORTDIRS.INPUT ? 1 : 0) << 7)
                              | ((portEdir6 != PORTDIRS.INPUT ? 1 : 0) << 6)
                              | ((portEdir5 != PORTDIRS.INPUT ? 1 : 0) << 5)
                              | ((portEdir4 != PORTDIRS.INPUT ? 1 : 0) << 4)
                              | ((portEdir3 != PORTDIRS.INPUT ? 1 : 0) << 3)
                              | ((portEdir2 != PORTDIRS.INPUT ? 1 : 0) << 2)
                              | ((portEdir1 != PORTDIRS.INPUT ? 1 : 0) << 1)
                              | (portEdir0 != PORTDIRS.INPUT ? 1 : 0);
                }
                else
                {
                    portEdir5 = value;
                    SetPortEBitCfg(5, Convert.ToInt32(portEdir5));
                }
            }
            catch(Exception ex)
            {
                ex.ToString();
            }
        }
    }


    /// <summary>
    /// Pin 6 of port E, which maps to bit 6 (value 64) in packed mode.
    /// </summary>
    public PORTDIRS PORTEDIR6
    {
        get
        {
            return portEdir6;
        }
        set
        {
            try 
            {
                if (ioMode != 0)
                {
                    portEdir6 = value;
                    // Each term is 0 or a single power of two, so the OR of the eight terms equals
                    // their sum. For example, pins 6 and 1 not INPUT gives 64 + 2 = 66.
                    PORTEDIRS = ((portEdir7 != PORTDIRS.INPUT ? 1 : 0) << 7)
                              | ((portEdir6 != PORTDIRS.INPUT ? 1 : 0) << 6)
                              | ((portEdir5 != PORTDIRS.INPUT ? 1 : 0) << 5)
                              | ((portEdir4 != PORTDIRS.INPUT ? 1 : 0) << 4)
                              | ((portEdir3 != PORTDIRS.INPUT ? 1 : 0) << 3)
                              | ((portEdir2 != PORTDIRS.INPUT ? 1 : 0) << 2)
                              | ((portEdir1 != PORTDIRS.INPUT ? 1 : 0) << 1)
                              | (portEdir0 != PORTDIRS.INPUT ? 1 : 0);
                }
                else
                {
                    portEdir6 = value;
                    SetPortEBitCfg(6, Convert.ToInt32(portEdir6));
                }
            }
            catch(Exception ex)
            {
                ex.ToString();
            }
        }
    }

    /// <summary>
    /// Pin 7 of port E is the highest bit (value 128). With all eight fields other than INPUT, the
    /// mask reaches its maximum of 255.
    /// </summary>
    public PORTDIRS PORTEDIR7
    {
        get
        {
            return portEdir7;
        }
        set
        {
            try 
            {
                if (ioMode != 0)
                {
                    portEdir7 = value;
                    // If pin 7 is the only field that is not INPUT, the mask is 128.
                    PORTEDIRS = ((portEdir7 != PORTDIRS.INPUT ? 1 : 0) << 7)
                              | ((portEdir6 != PORTDIRS.INPUT ? 1 : 0) << 6)
                              | ((portEdir5 != PORTDIRS.INPUT ? 1 : 0) << 5)
                              | ((portEdir4 != PORTDIRS.INPUT ? 1 : 0) << 4)
                              | ((portEdir3 != PORTDIRS.INPUT ? 1 : 0) << 3)
                              | ((portEdir2 != PORTDIRS.INPUT ? 1 : 0) << 2)
                              | ((portEdir1 != PORTDIRS.INPUT ? 1 : 0) << 1)
                              | (portEdir0 != PORTDIRS.INPUT ? 1 : 0);
                }
                else
                {
                    portEdir7 = value;
                    // Per-pin path with index 7, the same position this pin occupies in the packed
                    // mask.
                    SetPortEBitCfg(7, Convert.ToInt32(portEdir7));
                }
            }
            catch(Exception ex)
            {
                ex.ToString();
            }
        }
    }

	/// <summary>
	/// Whole-port data for port E as an int. Each get calls GetPortEData and each set calls
	/// SetPortEData, and nothing is cached here, so two successive reads can differ.
	/// </summary>
	public int PORTEDATAS
	{
		get 
		{
            // Stays 0 if GetPortEData throws, so a failed read returns the same value as a port
            // whose pins all read low.
            int byValue=0;
            try 
            {
                byValue = GetPortEData();
            }
            catch(Exception ex)
            {
                ex.ToString();
            }
            return byValue;
		}

		set 
		{
            try 
            {
                // The value is passed on as given. This setter does not mask it to eight bits.
                SetPortEData(value);
            }
            catch(Exception ex)
            {
                ex.ToString();
            }            
		}
	}

	/// <summary>
	/// Single-bit view of port E pin 0. Reads and writes go straight to GetPortEBit and SetPortEBit
	/// with index 0, independent of ioMode and of the direction fields.
	/// </summary>
	public bool PORTEDATA0
	{
		get 
		{
            bool bValue=false;
            try 
            {
                // Convert.ToBoolean on an int yields true for any non-zero value, so a helper
                // result of 1 and a result of 255 both read as true.
                bValue =  Convert.ToBoolean(GetPortEBit(0));
            }
            catch(Exception ex)
            {
                ex.ToString();
            }
            // Returns false both for a low pin and when GetPortEBit throws; the caller cannot tell
            // the two apart.
            return bValue;            
        }

		set 
		{
            try 
            {
                // Convert.ToInt32 maps true to 1 and false to 0, so the helper only ever receives
                // those two values.
                SetPortEBit(0, Convert.ToInt32(value));
            }
            catch(Exception ex)
            {
                ex.ToString();
            }
        }
	}

	/// <summary>
	/// Pin 1 data bit, using the same conversions as pin 0 with index 1.
	/// </summary>
	public bool PORTEDATA1
	{
		get 
		{
            bool bValue=false;
            try 
            {
                bValue =  Convert.ToBoolean(GetPortEBit(1));
            }
            catch(Exception ex)
            {
                ex.ToString();
            }
            return bValue;    
		}

		set 
		{
            try 
            {
                SetPortEBit(1, Convert.ToInt32(value));
            }
            catch(Exception ex)
            {
                ex.ToString();
            }
        }
	}

	/// <summary>
	/// Pin 2 data bit, index 2. The read falls back to false on failure.
	/// </summary>
	public bool PORTEDATA2
	{
		get 
		{
            bool bValue=false;
            try 
            {
                bValue =  Convert.ToBoolean(GetPortEBit(2));
            }
            catch(Exception ex)
            {
                ex.ToString();
            }
            return bValue;    
        }

		set 
		{
            try 
            {
                SetPortEBit(2, Convert.ToInt32(value));
            }
            catch(Exception ex)
            {
                ex.ToString();
            }
        }
	}

    /// <summary>
    /// Pin 3 data bit, index 3. The write sends 1 or 0.
    /// </summary>
    public bool PORTEDATA3
	{
		get 
		{
            bool bValue=false;
            try 
            {
                bValue =  Convert.ToBoolean(GetPortEBit(3));
            }
            catch(Exception ex)
            {
                ex.ToString();
            }
            return bValue;    
        }

		set
		{
            try 
            {
                SetPortEBit(3, Convert.ToInt32(value));
            }
            catch(Exception ex)
            {
                ex.ToString();
            }
        }
	}

    /// <summary>
    /// Pin 4 data bit, index 4, with the same read and write conversions.
    /// </summary>
    public bool PORTEDATA4
    {
        get
        {
            bool bValue = false;
            try
            {
                bValue = Convert.ToBoolean(GetPortEBit(4));
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            return bValue;
        }

        set
        {
            try
            {
                SetPortEBit(4, Convert.ToInt32(value));
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
    }

    /// <summary>
    /// Pin 5 data bit, index 5, with the same read and write conversions.
    /// </summary>
    public bool PORTEDATA5
    {
        get
        {
            bool bValue = false;
            try
            {
                bValue = Convert.ToBoolean(GetPortEBit(5));
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            return bValue;
        }

        set
        {
            try
            {
                SetPortEBit(5, Convert.ToInt32(value));
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
    }

    /// <summary>
    /// Pin 6 data bit, index 6, with the same read and write conversions.
    /// </summary>
    public bool PORTEDATA6
    {
        get
        {
            bool bValue = false;
            try
            {
                bValue = Convert.ToBoolean(GetPortEBit(6));
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            return bValue;
        }

        set
        {
            try
            {
                SetPortEBit(6, Convert.ToInt32(value));
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
    }

    /// <summary>
    /// Pin 7 data bit, index 7, the highest pin of port E.
    /// </summary>
    public bool PORTEDATA7
    {
        get
        {
            bool bValue = false;
            try
            {
                bValue = Convert.ToBoolean(GetPortEBit(7));
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            return bValue;
        }

        set
        {
            try
            {
                SetPortEBit(7, Convert.ToInt32(value));
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
    }

    

    //---------------------------------------------------
    // Port F direction check
    //----------------------------------------------------
    public int PORTFDIRS 
    { 
        // Returns the cached mask rather than reading the device.
        get {return m_PORTFDIRS;}        
        set
        {
            try 
            {
                // The cache is written before the native call, so it holds the new mask even if
                // SetPortFCfg throws.
                m_PORTFDIRS = value;
                // The mask is forwarded unchanged. The packed setters below only produce values
                // from 0 to 255, but a direct assignment can pass any int.
                SetPortFCfg(value);
            }
            catch(Exception ex)
            {
                ex.ToString();
            }
            
         }
    }

    /// <summary>
    /// Pin 0 of port F, which maps to bit 0 (value 1) of the mask.
    /// </summary>
    public  PORTDIRS PORTFDIR0
    {
        get 
        {
            return m_PORTFDIR0;
        }

        set 
        {
            try 
            {
                // As for port E: the packed-byte path when ioMode is set, and the per-pin
                // native call otherwise.
                if (ioMode != 0)
                {
                    // In this path, an exception from SetPortFCfg is caught inside the PORTFDIRS
                    // setter and never reaches the catch below.
                    m_PORTFDIR0 = value;
                    // Pin 0 (m_PORTFDIR0) is bit 0 and m_PORTFDIR7 is bit 7. Assigning PORTFDIRS
                    // both caches and sends the byte.
                    PORTFDIRS = ((m_PORTFDIR7 != PORTDIRS.INPUT ? 1 : 0) << 7)
                              | ((m_PORTFDIR6 != PORTDIRS.INPUT ? 1 : 0) << 6)
                              | ((m_PORTFDIR5 != PORTDIRS.INPUT ? 1 : 0) << 5)
                              | ((m_PORTFDIR4 != PORTDIRS.INPUT ? 1 : 0) << 4)
                              | ((m_PORTFDIR3 != PORTDIRS.INPUT ? 1 : 0) << 3)
                              | ((m_PORTFDIR2 != PORTDIRS.INPUT ? 1 : 0) << 2)
                              | ((m_PORTFDIR1 != PORTDIRS.INPUT ? 1 : 0) << 1)
                              | (m_PORTFDIR0 != PORTDIRS.INPUT ? 1 : 0);
                }
                else
                {
                    // Per-pin path. m_PORTFDIRS is not updated here, so PORTFDIRS can still return
                    // a mask built before this change.
                    m_PORTFDIR0 = value;
                    // The first argument is the port F pin index (0 here), and the second is the
                    // enum code 0 or 1.
                    SetPortFBitCfg(0, Convert.ToInt32(m_PORTFDIR0));
                }
            }
            catch(Exception ex)
            {
                ex.ToString();
            }
        }
    }

    /// <summary>
    /// Pin 1 of port F: bit 1 (value 2) in packed mode, or per-pin index 1 otherwise.
    /// </summary>
    public  PORTDIRS PORTFDIR1
    {
        get 
        {
            return m_PORTFDIR1;
        }

         set 
         {
            try 
            {
                if (ioMode != 0)
	            {
                    m_PORTFDIR1=value;
                    // Worked example: if only m_PORTFDIR7 and m_PORTFDIR0 differ from INPUT, the
                    // mask is 128 + 1 = 129, and that value is then cached in m_PORTFDIRS.
                    PORTFDIRS = ((m_PORTFDIR7 != PORTDIRS.INPUT ? 1 : 0) << 7)
                              | ((m_PORTFDIR6 != PORTDIRS.INPUT ? 1 : 0) << 6)
                              | ((m_PORTFDIR5 != PORTDIRS.INPUT ? 1 : 0) << 5)
                              | ((m_PORTFDIR4 != PORTDIRS.INPUT ? 1 : 0) << 4)
                              | ((m_PORTFDIR3 != PORTDIRS.INPUT ? 1 : 0) << 3)
                              | ((m_PORTFDIR2 != PORTDIRS.INPUT ? 1 : 0) << 2)
                              | ((m_PORTFDIR1 != PORTDIRS.INPUT ? 1 : 0) << 1)
                              | (m_PORTFDIR0 != PORTDIRS.INPUT ? 1 : 0);
                }
                else
               {
                   m_PORTFDIR1 = value;
                    // The cached port F mask is left as it was, so it can disagree with the pin
                    // fields after this call.
                    SetPortFBitCfg(1, Convert.ToInt32(m_PORTFDIR1));
                }

            }
            catch(Exception ex)
            {
                ex.ToString();
            }
        }
    }

    /// <summary>
    /// Pin 2 of port F, which maps to bit 2 (value 4) in packed mode.
    /// </summary>
    public  PORTDIRS PORTFDIR2
    {
        get 
        {
            return m_PORTFDIR2;
        }

         set 
         {
            try 
            {
                if (ioMode != 0)
	            {
                    m_PORTFDIR2=value;
                    // Bits 6 and 7 come from m_PORTFDIR6 and m_PORTFDIR7 as currently stored, even
                    // though no setter for those pins appears among these properties.
                    PORTFDIRS = ((m_PORTFDIR7 != PORTDIRS.INPUT ? 1 : 0) << 7)
                              | ((m_PORTFDIR6 != PORTDIRS.INPUT ? 1 : 0) << 6)
                              | ((m_PORTFDIR5 != PORTDIRS.INPUT ? 1 : 0) << 5)
                              | ((m_PORTFDIR4 != PORTDIRS.INPUT ? 1 : 0) << 4)
                              | ((m_PORTFDIR3 != PORTDIRS.INPUT ? 1 : 0) << 3)
                              | ((m_PORTFDIR2 != PORTDIRS.INPUT ? 1 : 0) << 2)
                              | ((m_PORTFDIR1 != PORTDIRS.INPUT ? 1 : 0) << 1)
                              | (m_PORTFDIR0 != PORTDIRS.INPUT ? 1 : 0);
                }
                else
                {
                    m_PORTFDIR2 = value;
                    SetPortFBitCfg(2, Convert.ToInt32(m_PORTFDIR2));
                }
            }
            catch(Exception ex)
            {
                ex.ToString();
            }
        }
    }

    /// <summary>
    /// Pin 3 of port F, which maps to bit 3 (value 8) in packed mode.
    /// </summary>
    public  PORTDIRS PORTFDIR3
    {
        get 
        {
            return m_PORTFDIR3;
        }

         set 
         {
            try 
            {
                if (ioMode != 0)
	            {
                    m_PORTFDIR3=value;
                    // Example: fields for pins 0 to 3 not INPUT and the rest INPUT gives 1 + 2 + 4
                    // + 8 = 15.
                    PORTFDIRS = ((m_PORTFDIR7 != PORTDIRS.INPUT ? 1 : 0) << 7)
                              | ((m_PORTFDIR6 != PORTDIRS.INPUT ? 1 : 0) << 6)
                              | ((m_PORTFDIR5 != PORTDIRS.INPUT ? 1 : 0) << 5)
                              | ((m_PORTFDIR4 != PORTDIRS.INPUT ? 1 : 0) << 4)
                              | ((m_PORTFDIR3 != PORTDIRS.INPUT ? 1 : 0) << 3)
                              | ((m_PORTFDIR2 != PORTDIRS.INPUT ? 1 : 0) << 2)
                              | ((m_PORTFDIR1 != PORTDIRS.INPUT ? 1 : 0) << 1)
                              | (m_PORTFDIR0 != PORTDIRS.INPUT ? 1 : 0);
                }
                else
               {
                   m_PORTFDIR3 = value;
                    SetPortFBitCfg(3, Convert.ToInt32(m_PORTFDIR3));
                }
            }
            catch(Exception ex)
            {
                ex.ToString();
            }
        }
    }

    /// <summary>
    /// Pin 4 of port F, which maps to bit 4 (value 16) in packed mode.
    /// </summary>
    public  PORTDIRS PORTFDIR4
    {
        get 
        {
            return m_PORTFDIR4;
        }

         set 
         {
            try 
            {
                if (ioMode != 0)
	            {
                    m_PORTFDIR4=value;
                    // Adding pin 4 to the previous example raises the mask from 15 to 31.
                    PORTFDIRS = ((m_PORTFDIR7 != PORTDIRS.INPUT ? 1 : 0) << 7)
                              | ((m_PORTFDIR6 != PORTDIRS.INPUT ? 1 : 0) << 6)
                              | ((m_PORTFDIR5 != PORTDIRS.INPUT ? 1 : 0) << 5)
                              | ((m_PORTFDIR4 != PORTDIRS.INPUT ? 1 : 0) << 4)
                              | ((m_PORTFDIR3 != PORTDIRS.INPUT ? 1 : 0) << 3)
                              | ((m_PORTFDIR2 != PORTDIRS.INPUT ? 1 : 0) << 2)
                              | ((m_PORTFDIR1 != PORTDIRS.INPUT ? 1 : 0) << 1)
                              | (m_PORTFDIR0 != PORTDIRS.INPUT ? 1 : 0);
                }
                else
               {
                   m_PORTFDIR4 = value;
                    SetPortFBitCfg(4, Convert.ToInt32(m_PORTFDIR4));
                }
            }
            catch(Exception ex)
            {
                ex.ToString();
            }
        }
    }

    /// <summary>
    /// Pin 5 sits at bit 5 of the port F byte. Bits 6 and 7 come from m_PORTFDIR6 and m_PORTFDIR7 as
    /// they currently stand.
    /// </summary>
    public  PORTDIRS PORTFDIR5
    {
        get 
        {
            return m_PORTFDIR5;
        }

         // The field is assigned on both branches, so the getter reflects the new direction
         // whichever path runs.
         set 
         {
            try 
            {
                if (ioMode != 0)
	            {
                    m_PORTFDIR5=value;
                    // Pins 5 and 0 not INPUT gives 32 + 1 = 33.
                    PORTFDIRS = ((m_PORTFDIR7 != PORTDIRS.INPUT ? 1 : 0) << 7)
                              | ((m_PORTFDIR6 != PORTDIRS.INPUT ? 1 : 0) << 6)
                              | ((m_PORTFDIR5 != PORTDIRS.INPUT ? 1 : 0) << 5)
                              | ((m_PORTFDIR4 != PORTDIRS.INPUT ? 1 : 0) << 4)
                              | ((m_PORTFDIR3 != PORTDIRS.INPUT ? 1 : 0) << 3)
                              | ((m_PORTFDIR2 != PORTDIRS.INPUT ? 1 : 0) << 2)
                              | ((m_PORTFDIR1 != PORTDIRS.INPUT ? 1 : 0) << 1)
                              | (m_PORTFDIR0 != PORTDIRS.INPUT ? 1 : 0);
                }
                else
               {
                   m_PORTFDIR5 = value;
                    // Per-pin path with index 5. As with the other port F pins, the cached mask is
                    // not rebuilt here.
                    SetPortFBitCfg(5, Convert.ToInt32(m_PORTFDIR5));
                }
            }
            catch(Exception ex)
            {
                ex.ToString();
            }
        }
    }
    #endregion
}

}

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
        // Returns the cached direction, not a hardware read-back. It keeps the last value assigned
        // even if the native call failed.
        get
        {
            return Ubapqd4FyW;
        }
        set
        {
            try 
            {
                // When P5cDlZ9rde is set, all eight port E pin fields are packed into one byte and
                // sent through PORTEDIRS. Otherwise only this pin is sent, through DllDI8wXM5.
                if (P5cDlZ9rde != 0)
                {
                    // The field must be updated before packing, because the byte is rebuilt from
                    // the cached fields, not from value.
                    Ubapqd4FyW = value;
                    // Bit n holds pin n: pin 7 goes to bit 7 and pin 0 (wWapPfEibX) to bit 0. Each
                    // pin contributes 1 when its field is non-zero and 0 otherwise, so the result
                    // stays within 0..255.
                    PORTEDIRS = ((wMRpQa545S != 0 ? 1 : 0) << 7)
                              | ((qKnpAxHgFP != 0 ? 1 : 0) << 6)
                              | ((KPcpa3x7Jq != 0 ? 1 : 0) << 5)
                              | ((MEHpwuSFde != 0 ? 1 : 0) << 4)
                              | ((t1apgy3Z9Q != 0 ? 1 : 0) << 3)
                              | ((rQ9p3XcKs7 != 0 ? 1 : 0) << 2)
                              | ((Ubapqd4FyW != 0 ? 1 : 0) << 1)
                              | (wWapPfEibX != 0 ? 1 : 0);
                }
                else
                {
                    Ubapqd4FyW = value;
                    // The pin number is the first argument (1 for this pin), and the enum code 0
                    // or 1 is the second.
                    DllDI8wXM5(1, Convert.ToInt32(Ubapqd4FyW));
                }
            }
            catch(Exception ex)
            {
                // Every failure is swallowed here, so a caller cannot tell whether the direction
                // reached the hardware. The cached field has already changed by then.
                ex.ToString();
            }
        }
    }

    /// <summary>
    /// Same pattern as PORTEDIR1, but for pin 2, which sits at bit 2 of the packed byte.
    /// </summary>
    public PORTDIRS PORTEDIR2
    {
        get
        {
            return rQ9p3XcKs7;
        }
        set
        {
            try 
            {
                if (P5cDlZ9rde != 0)
                {
                    rQ9p3XcKs7 = value;
                    PORTEDIRS = ((wMRpQa545S != 0 ? 1 : 0) << 7)
                              | ((qKnpAxHgFP != 0 ? 1 : 0) << 6)
                              | ((KPcpa3x7Jq != 0 ? 1 : 0) << 5)
                              | ((MEHpwuSFde != 0 ? 1 : 0) << 4)
                              | ((t1apgy3Z9Q != 0 ? 1 : 0) << 3)
                              | ((rQ9p3XcKs7 != 0 ? 1 : 0) << 2)
                              | ((Ubapqd4FyW != 0 ? 1 : 0) << 1)
                              | (wWapPfEibX != 0 ? 1 : 0);
                }
                else
                {
                    rQ9p3XcKs7 = value;
                    DllDI8wXM5(2, Convert.ToInt32(rQ9p3XcKs7));
                }
            }
            catch(Exception ex)
            {
                ex.ToString();
            }
        }
    }


    /// <summary>
    /// Pin 3 sits at bit 3 of the packed byte.
    /// </summary>
    public PORTDIRS PORTEDIR3
    {
        get
        {
            return t1apgy3Z9Q;
        }
        set
        {
            try 
            {
                if (P5cDlZ9rde != 0)
                {
                    t1apgy3Z9Q = value;
                    PORTEDIRS = ((wMRpQa545S != 0 ? 1 : 0) << 7)
                              | ((qKnpAxHgFP != 0 ? 1 : 0) << 6)
                              | ((KPcpa3x7Jq != 0 ? 1 : 0) << 5)
                              | ((MEHpwuSFde != 0 ? 1 : 0) << 4)
                              | ((t1apgy3Z9Q != 0 ? 1 : 0) << 3)
                              | ((rQ9p3XcKs7 != 0 ? 1 : 0) << 2)
                              | ((Ubapqd4FyW != 0 ? 1 : 0) << 1)
                              | (wWapPfEibX != 0 ? 1 : 0);
                }
                else
                {
                    t1apgy3Z9Q = value;
                    DllDI8wXM5(3, Convert.ToInt32(t1apgy3Z9Q));
                }
            }
            catch(Exception ex)
            {
                ex.ToString();
            }
        }
    }


    /// <summary>
    /// Pin 4 sits at bit 4 of the packed byte.
    /// </summary>
    public PORTDIRS PORTEDIR4
    {
        get
        {
            return MEHpwuSFde;
        }
        set
        {
            try 
            {
                if (P5cDlZ9rde != 0)
                {
                    MEHpwuSFde = value;
                    PORTEDIRS = ((wMRpQa545S != 0 ? 1 : 0) << 7)
                              | ((qKnpAxHgFP != 0 ? 1 : 0) << 6)
                              | ((KPcpa3x7Jq != 0 ? 1 : 0) << 5)
                              | ((MEHpwuSFde != 0 ? 1 : 0) << 4)
                              | ((t1apgy3Z9Q != 0 ? 1 : 0) << 3)
                              | ((rQ9p3XcKs7 != 0 ? 1 : 0) << 2)
                              | ((Ubapqd4FyW != 0 ? 1 : 0) << 1)
                              | (wWapPfEibX != 0 ? 1 : 0);
                }
                else
                {
                    MEHpwuSFde = value;
                    DllDI8wXM5(4, Convert.ToInt32(MEHpwuSFde));
                }
            }
            catch(Exception ex)
            {
                ex.ToString();
            }
        }
    }


    /// <summary>
    /// Pin 5 sits at bit 5 of the packed byte.
    /// </summary>
    public PORTDIRS PORTEDIR5
    {
        get
        {
            return KPcpa3x7Jq;
        }
        set
        {
            try 
            {
                if (P5cDlZ9rde != 0)
                {
                    KPcpa3x7Jq = value;
                    PORTEDIRS = ((wMRpQa545S != 0 ? 1 : 0) << 7)
                              | ((qKnpAxHgFP != 0 ? 1 : 0) << 6)
                              | ((KPcpa3x7Jq != 0 ? 1 : 0) << 5)
                              | ((MEHpwuSFde != 0 ? 1 : 0) << 4)
                              | ((t1apgy3Z9Q != 0 ? 1 : 0) << 3)
                              | ((rQ9p3XcKs7 != 0 ? 1 : 0) << 2)
                              | ((Ubapqd4FyW != 0 ? 1 : 0) << 1)
                              | (wWapPfEibX != 0 ? 1 : 0);
                }
                else
                {
                    KPcpa3x7Jq = value;
                    DllDI8wXM5(5, Convert.ToInt32(KPcpa3x7Jq));
                }
            }
            catch(Exception ex)
            {
                ex.ToString();
            }
        }
    }


    /// <summary>
    /// Pin 6 sits at bit 6 of the packed byte.
    /// </summary>
    public PORTDIRS PORTEDIR6
    {
        get
        {
            return qKnpAxHgFP;
        }
        set
        {
            try 
            {
                if (P5cDlZ9rde != 0)
                {
                    qKnpAxHgFP = value;
                    PORTEDIRS = ((wMRpQa545S != 0 ? 1 : 0) << 7)
                              | ((qKnpAxHgFP != 0 ? 1 : 0) << 6)
                              | ((KPcpa3x7Jq != 0 ? 1 : 0) << 5)
                              | ((MEHpwuSFde != 0 ? 1 : 0) << 4)
                              | ((t1apgy3Z9Q != 0 ? 1 : 0) << 3)
                              | ((rQ9p3XcKs7 != 0 ? 1 : 0) << 2)
                              | ((Ubapqd4FyW != 0 ? 1 : 0) << 1)
                              | (wWapPfEibX != 0 ? 1 : 0);
                }
                else
                {
                    qKnpAxHgFP = value;
                    DllDI8wXM5(6, Convert.ToInt32(qKnpAxHgFP));
                }
            }
            catch(Exception ex)
            {
                ex.ToString();
            }
        }
    }

    /// <summary>
    /// Pin 7 sits at bit 7, the highest bit of the packed byte.
    /// </summary>
    public PORTDIRS PORTEDIR7
    {
        get
        {
            return wMRpQa545S;
        }
        set
        {
            try 
            {
                if (P5cDlZ9rde != 0)
                {
                    wMRpQa545S = value;
                    PORTEDIRS = ((wMRpQa545S != 0 ? 1 : 0) << 7)
                              | ((qKnpAxHgFP != 0 ? 1 : 0) << 6)
                              | ((KPcpa3x7Jq != 0 ? 1 : 0) << 5)
                              | ((MEHpwuSFde != 0 ? 1 : 0) << 4)
                              | ((t1apgy3Z9Q != 0 ? 1 : 0) << 3)
                              | ((rQ9p3XcKs7 != 0 ? 1 : 0) << 2)
                              | ((Ubapqd4FyW != 0 ? 1 : 0) << 1)
                              | (wWapPfEibX != 0 ? 1 : 0);
                }
                else
                {
                    wMRpQa545S = value;
                    DllDI8wXM5(7, Convert.ToInt32(wMRpQa545S));
                }
            }
            catch(Exception ex)
            {
                ex.ToString();
            }
        }
    }

	/// <summary>
	/// Reads or writes all eight port E data pins as one int through the native library. It is not
	/// cached.
	/// </summary>
	public int PORTEDATAS
	{
		get 
		{
            int byValue=0;
            try 
            {
                // If the native read throws, the getter returns 0. That looks the same as all pins
                // being low.
                byValue = xlhDJLHGU7();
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
                // The value is passed through unchanged. No masking to 0..255 is done here.
                ny9DGuaJSS(value);
            }
            catch(Exception ex)
            {
                ex.ToString();
            }            
		}
	}

	/// <summary>
	/// Single-pin access to port E data, where the argument is the pin index 0..7.
	/// </summary>
	public bool PORTEDATA0
	{
		get 
		{
            bool bValue=false;
            try 
            {
                // A non-zero native result reads as true. Any exception reads as false, which
                // cannot be told apart from a low pin.
                bValue =  Convert.ToBoolean(kKyDuVnOdg(0));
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
                // true is sent as 1 and false as 0.
                hrMDdJ0pIk(0, Convert.ToInt32(value));
            }
            catch(Exception ex)
            {
                ex.ToString();
            }
        }
	}

	/// <summary>
	/// Same pattern as PORTEDATA0, for pin 1.
	/// </summary>
	public bool PORTEDATA1
	{
		get 
		{
            bool bValue=false;
            try 
            {
                bValue =  Convert.ToBoolean(kKyDuVnOdg(1));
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
                hrMDdJ0pIk(1, Convert.ToInt32(value));
            }
            catch(Exception ex)
            {
                ex.ToString();
            }
        }
	}

	/// <summary>
	/// Same pattern as PORTEDATA0, for pin 2.
	/// </summary>
	public bool PORTEDATA2
	{
		get 
		{
            bool bValue=false;
            try 
            {
                bValue =  Convert.ToBoolean(kKyDuVnOdg(2));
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
                hrMDdJ0pIk(2, Convert.ToInt32(value));
            }
            catch(Exception ex)
            {
                ex.ToString();
            }
        }
	}

    /// <summary>
    /// Same pattern as PORTEDATA0, for pin 3.
    /// </summary>
    public bool PORTEDATA3
	{
		get 
		{
            bool bValue=false;
            try 
            {
                bValue =  Convert.ToBoolean(kKyDuVnOdg(3));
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
                hrMDdJ0pIk(3, Convert.ToInt32(value));
            }
            catch(Exception ex)
            {
                ex.ToString();
            }
        }
	}

    /// <summary>
    /// Same pattern as PORTEDATA0, for pin 4.
    /// </summary>
    public bool PORTEDATA4
    {
        get
        {
            bool bValue = false;
            try
            {
                bValue = Convert.ToBoolean(kKyDuVnOdg(4));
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
                hrMDdJ0pIk(4, Convert.ToInt32(value));
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
    }

    /// <summary>
    /// Same pattern as PORTEDATA0, for pin 5.
    /// </summary>
    public bool PORTEDATA5
    {
        get
        {
            bool bValue = false;
            try
            {
                bValue = Convert.ToBoolean(kKyDuVnOdg(5));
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
                hrMDdJ0pIk(5, Convert.ToInt32(value));
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
    }

    /// <summary>
    /// Same pattern as PORTEDATA0, for pin 6.
    /// </summary>
    public bool PORTEDATA6
    {
        get
        {
            bool bValue = false;
            try
            {
                bValue = Convert.ToBoolean(kKyDuVnOdg(6));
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
                hrMDdJ0pIk(6, Convert.ToInt32(value));
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
    }

    /// <summary>
    /// Same pattern as PORTEDATA0, for pin 7.
    /// </summary>
    public bool PORTEDATA7
    {
        get
        {
            bool bValue = false;
            try
            {
                bValue = Convert.ToBoolean(kKyDuVnOdg(7));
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
                hrMDdJ0pIk(7, Convert.ToInt32(value));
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
        // Returns the last byte assigned, whether or not the hardware accepted it.
        get {return aQupmrLPd8;}        
        set
        {
            try 
            {
                // The cache is written before the native call, so it holds the new mask even if
                // NNTDHHHbW2 throws.
                aQupmrLPd8 = value;
                NNTDHHHbW2(value);
            }
            catch(Exception ex)
            {
                ex.ToString();
            }
            
         }
    }

    /// <summary>
    /// Port F pins use indices 0..7 here, while the port E direction pins above pass 1..7 to their
    /// native call.
    /// </summary>
    public  PORTDIRS PORTFDIR0
    {
        get 
        {
            return c41pvPiNVG;
        }

        set 
        {
            try 
            {
                // As for port E: the packed-byte path when P5cDlZ9rde is set, and the per-pin
                // native call otherwise.
                if (P5cDlZ9rde != 0)
                {
                    c41pvPiNVG = value;
                    // Pin 0 (c41pvPiNVG) is bit 0 and J4qpbb1dEL is bit 7. Assigning PORTFDIRS
                    // both caches and sends the byte.
                    PORTFDIRS = ((J4qpbb1dEL != 0 ? 1 : 0) << 7)
                              | ((zbRp848kQM != 0 ? 1 : 0) << 6)
                              | ((UgNprUTUdx != 0 ? 1 : 0) << 5)
                              | ((qxwpR0FImk != 0 ? 1 : 0) << 4)
                              | ((RP2pOfhAvM != 0 ? 1 : 0) << 3)
                              | ((rugpj2bhxg != 0 ? 1 : 0) << 2)
                              | ((PU2piNyJkq != 0 ? 1 : 0) << 1)
                              | (c41pvPiNVG != 0 ? 1 : 0);
                }
                else
                {
                    c41pvPiNVG = value;
                    // The first argument is the port F pin index (0 here), and the second is the
                    // enum code 0 or 1.
                    eSUDMUnhQh(0, Convert.ToInt32(c41pvPiNVG));
                }
            }
            catch(Exception ex)
            {
                // Failures are swallowed, while the cached direction keeps the new value.
                ex.ToString();
            }
        }
    }

    /// <summary>
    /// Pin 1 sits at bit 1 of the port F byte.
    /// </summary>
    public  PORTDIRS PORTFDIR1
    {
        get 
        {
            return PU2piNyJkq;
        }

         set 
         {
            try 
            {
                if (P5cDlZ9rde != 0)
	            {
                    PU2piNyJkq=value;
                    PORTFDIRS = ((J4qpbb1dEL != 0 ? 1 : 0) << 7)
                              | ((zbRp848kQM != 0 ? 1 : 0) << 6)
                              | ((UgNprUTUdx != 0 ? 1 : 0) << 5)
                              | ((qxwpR0FImk != 0 ? 1 : 0) << 4)
                              | ((RP2pOfhAvM != 0 ? 1 : 0) << 3)
                              | ((rugpj2bhxg != 0 ? 1 : 0) << 2)
                              | ((PU2piNyJkq != 0 ? 1 : 0) << 1)
                              | (c41pvPiNVG != 0 ? 1 : 0);
                }
                else
               {
                   PU2piNyJkq = value;
                    eSUDMUnhQh(1, Convert.ToInt32(PU2piNyJkq));
                }

            }
            catch(Exception ex)
            {
                ex.ToString();
            }
        }
    }

    /// <summary>
    /// Pin 2 sits at bit 2 of the port F byte.
    /// </summary>
    public  PORTDIRS PORTFDIR2
    {
        get 
        {
            return rugpj2bhxg;
        }

         set 
         {
            try 
            {
                if (P5cDlZ9rde != 0)
	            {
                    rugpj2bhxg=value;
                    PORTFDIRS = ((J4qpbb1dEL != 0 ? 1 : 0) << 7)
                              | ((zbRp848kQM != 0 ? 1 : 0) << 6)
                              | ((UgNprUTUdx != 0 ? 1 : 0) << 5)
                              | ((qxwpR0FImk != 0 ? 1 : 0) << 4)
                              | ((RP2pOfhAvM != 0 ? 1 : 0) << 3)
                              | ((rugpj2bhxg != 0 ? 1 : 0) << 2)
                              | ((PU2piNyJkq != 0 ? 1 : 0) << 1)
                              | (c41pvPiNVG != 0 ? 1 : 0);
                }
                else
                {
                    rugpj2bhxg = value;
                    eSUDMUnhQh(2, Convert.ToInt32(rugpj2bhxg));
                }
            }
            catch(Exception ex)
            {
                ex.ToString();
            }
        }
    }

    /// <summary>
    /// Pin 3 sits at bit 3 of the port F byte.
    /// </summary>
    public  PORTDIRS PORTFDIR3
    {
        get 
        {
            return RP2pOfhAvM;
        }

         set 
         {
            try 
            {
                if (P5cDlZ9rde != 0)
	            {
                    RP2pOfhAvM=value;
                    PORTFDIRS = ((J4qpbb1dEL != 0 ? 1 : 0) << 7)
                              | ((zbRp848kQM != 0 ? 1 : 0) << 6)
                              | ((UgNprUTUdx != 0 ? 1 : 0) << 5)
                              | ((qxwpR0FImk != 0 ? 1 : 0) << 4)
                              | ((RP2pOfhAvM != 0 ? 1 : 0) << 3)
                              | ((rugpj2bhxg != 0 ? 1 : 0) << 2)
                              | ((PU2piNyJkq != 0 ? 1 : 0) << 1)
                              | (c41pvPiNVG != 0 ? 1 : 0);
                }
                else
               {
                   RP2pOfhAvM = value;
                    eSUDMUnhQh(3, Convert.ToInt32(RP2pOfhAvM));
                }
            }
            catch(Exception ex)
            {
                ex.ToString();
            }
        }
    }

    /// <summary>
    /// Pin 4 sits at bit 4 of the port F byte.
    /// </summary>
    public  PORTDIRS PORTFDIR4
    {
        get 
        {
            return qxwpR0FImk;
        }

         set 
         {
            try 
            {
                if (P5cDlZ9rde != 0)
	            {
                    qxwpR0FImk=value;
                    PORTFDIRS = ((J4qpbb1dEL != 0 ? 1 : 0) << 7)
                              | ((zbRp848kQM != 0 ? 1 : 0) << 6)
                              | ((UgNprUTUdx != 0 ? 1 : 0) << 5)
                              | ((qxwpR0FImk != 0 ? 1 : 0) << 4)
                              | ((RP2pOfhAvM != 0 ? 1 : 0) << 3)
                              | ((rugpj2bhxg != 0 ? 1 : 0) << 2)
                              | ((PU2piNyJkq != 0 ? 1 : 0) << 1)
                              | (c41pvPiNVG != 0 ? 1 : 0);
                }
                else
               {
                   qxwpR0FImk = value;
                    eSUDMUnhQh(4, Convert.ToInt32(qxwpR0FImk));
                }
            }
            catch(Exception ex)
            {
                ex.ToString();
            }
        }
    }

    /// <summary>
    /// Pin 5 sits at bit 5 of the port F byte. Bits 6 and 7 come from zbRp848kQM and J4qpbb1dEL as
    /// they currently stand.
    /// </summary>
    public  PORTDIRS PORTFDIR5
    {
        get 
        {
            return UgNprUTUdx;
        }

         set 
         {
            try 
            {
                if (P5cDlZ9rde != 0)
	            {
                    UgNprUTUdx=value;
                    PORTFDIRS = ((J4qpbb1dEL != 0 ? 1 : 0) << 7)
                              | ((zbRp848kQM != 0 ? 1 : 0) << 6)
                              | ((UgNprUTUdx != 0 ? 1 : 0) << 5)
                              | ((qxwpR0FImk != 0 ? 1 : 0) << 4)
                              | ((RP2pOfhAvM != 0 ? 1 : 0) << 3)
                              | ((rugpj2bhxg != 0 ? 1 : 0) << 2)
                              | ((PU2piNyJkq != 0 ? 1 : 0) << 1)
                              | (c41pvPiNVG != 0 ? 1 : 0);
                }
                else
               {
                   UgNprUTUdx = value;
                    eSUDMUnhQh(5, Convert.ToInt32(UgNprUTUdx));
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

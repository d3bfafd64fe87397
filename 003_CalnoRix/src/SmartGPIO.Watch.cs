/*
 * Runs a poll thread per port, each of which reads its port over and over and passes each changed
 * value to that port's event handler on the thread that owns the port's control. A start method
 * seeds the port's last value with one read, then starts the thread. The thread loops until its
 * stop flag is set, then signals its stopped event. A stop method raises the flag, waits for the
 * thread while pumping messages, and clears the flag once the event is signalled. The thread
 * field, stop flag, last value and stopped event of each port are shared between the caller's
 * thread and that port's poll thread, and nothing runs while the component is in design mode.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Threading;

namespace CalnoRix
{

        public partial class SmartGPIO : Component
        {

            /// <summary>
            /// Starts polling port C. Each call builds a new thread and stores it in portCThread
            /// without checking for one already running, and PortCWatchStop only reaches the thread
            /// stored there, so stop before starting again.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void PortCWatchStart()
            {
                // DesignMode is true while the component sits in the forms designer, where no poll
                // thread is started.
                if (DesignMode == false)
                {
                    portCThread = new Thread(new ThreadStart(WatchPortC));
                    // The baseline is read on the caller's thread before the poll thread exists,
                    // so the first pass reports only a change from the state at start time. For
                    // example, with a read of 5 here and thread reads of 5, 5 and 7, the handler
                    // is called once, with 7.
                    lastPortC = GetPortCData();
                    // IsBackground is never set, so this is a foreground thread and keeps the
                    // process alive until PortCWatchStop ends it.
                    portCThread.Start();
                }
            }

            /// <summary>
            /// Same steps as PortCWatchStart, for port D: new thread, baseline read into lastPortD,
            /// then start.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void PortDWatchStart()
            {
                if (DesignMode == false)
                {
                    portDThread = new Thread(new ThreadStart(WatchPortD));
                    lastPortD = GetPortDData();
                    portDThread.Start();
                }
            }

            /// <summary>
            /// Same steps as PortCWatchStart, for port E, with lastPortE seeded before the thread
            /// starts.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void PortEWatchStart()
            {
                if (DesignMode == false)
                {
                    portEThread = new Thread(new ThreadStart(WatchPortE));
                    lastPortE = GetPortEData();
                    portEThread.Start();
                }
            }

            /// <summary>
            /// Same steps as PortCWatchStart, for port F, with lastPortF seeded before the thread
            /// starts.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void PortFWatchStart()
            {
                if (DesignMode == false)
                {
                    portFThread = new Thread(new ThreadStart(WatchPortF));
                    lastPortF = GetPortFData();
                    portFThread.Start();
                }
            }

            /// <summary>
            /// Same steps as PortCWatchStart, for port G, with lastPortG seeded before the thread
            /// starts.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void PortGWatchStart()
            {
                if (DesignMode == false)
                {
                    portGThread = new Thread(new ThreadStart(WatchPortG));
                    lastPortG = GetPortGData();
                    portGThread.Start();
                }
            }

            /// <summary>
            /// Same steps as PortCWatchStart, for port H, with lastPortH seeded before the thread
            /// starts.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void PortHWatchStart()
            {
                if (DesignMode == false)
                {
                    portHThread = new Thread(new ThreadStart(WatchPortH));
                    lastPortH = GetPortHData();
                    portHThread.Start();
                }
            }


            /// <summary>
            /// Blocks the caller until the port A poll thread has ended, then clears portAStop so a
            /// later start loops normally. When no thread is stored it returns at once.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void PortAWatchStop()
            {
                // In design mode no thread was ever started, so there is nothing to stop.
                if (DesignMode)
                    return;

                if (portAThread != null)
                {
                    // WatchPortA tests this flag only at the end of each pass, so the read and any
                    // Invoke already under way finish before the thread leaves its loop.
                    portAStop = true;

                    try
                    {
                        // This returns only after WatchPortA has exited. The calling thread pumps
                        // its messages meanwhile, so a poll thread blocked in Invoke on a control
                        // this thread owns can finish its pass.
                        while (!portAThread.Join(10))
                            Application.DoEvents();
                        // Dropping the reference is what makes a second stop call return at the
                        // null check.
                        portAThread = null;

                        // The thread has already ended and signalled portAStopped on the way out. A
                        // second stop, as at Dispose, finds no thread and returns.
                        if (portAStopped.WaitOne(5000, true))
                        {
                            // If the event is not signalled within 5000 ms the flag stays true,
                            // and a later start then runs just one pass, since the do-while checks
                            // the flag after the body.
                            portAStop = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Clearing the flag here lets a later start loop normally. ToString only
                        // builds the message, which is discarded, so nothing is logged or
                        // rethrown.
                        portAStop = false;
                        ex.ToString();
                    }
                }
            }


            /// <summary>
            /// Same steps as PortAWatchStop, for port B.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void PortBWatchStop()
            {
                if (DesignMode)
                    return;

                if (portBThread != null)
                {
                    portBStop = true;

                    try
                    {
                        // Each Join waits up to 10 ms. DoEvents runs between waits so the port B
                        // handler, queued by Invoke on this thread, can complete.
                        while (!portBThread.Join(10))
                            Application.DoEvents();
                        portBThread = null;

                        // The second argument only matters when waiting inside a synchronization
                        // context. A timeout leaves portBStop set.
                        if (portBStopped.WaitOne(5000, true))
                        {
                            portBStop = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        portBStop = false;
                        ex.ToString();
                    }
                }
            }

            /// <summary>
            /// Same steps as PortAWatchStop, for port C.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void PortCWatchStop()
            {
                if (DesignMode)
                    return;

                if (portCThread != null)
                {
                    portCStop = true;

                    try
                    {
                        // Pumping messages between 10 ms joins keeps an Invoke from WatchPortC
                        // from stalling while this thread waits.
                        while (!portCThread.Join(10))
                            Application.DoEvents();
                        portCThread = null;

                        // A timeout here leaves portCStop true until a later stop or exception
                        // clears it.
                        if (portCStopped.WaitOne(5000, true))
                        {
                            portCStop = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        portCStop = false;
                        ex.ToString();
                    }
                }
            }

            /// <summary>
            /// Same steps as PortAWatchStop, for port D.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void PortDWatchStop()
            {
                if (DesignMode)
                    return;

                if (portDThread != null)
                {
                    portDStop = true;

                    try
                    {
                        // Joins in 10 ms steps and pumps messages between them until WatchPortD
                        // has returned.
                        while (!portDThread.Join(10))
                            Application.DoEvents();
                        portDThread = null;

                        if (portDStopped.WaitOne(5000, true))
                        {
                            portDStop = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        portDStop = false;
                        ex.ToString();
                    }
                }
            }

            /// <summary>
            /// Same steps as PortAWatchStop, for port E.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void PortEWatchStop()
            {
                if (DesignMode)
                    return;

                if (portEThread != null)
                {
                    portEStop = true;

                    try
                    {
                        // Joins in 10 ms steps and pumps messages between them until WatchPortE
                        // has returned.
                        while (!portEThread.Join(10))
                            Application.DoEvents();
                        portEThread = null;

                        if (portEStopped.WaitOne(5000, true))
                        {
                            portEStop = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        portEStop = false;
                        ex.ToString();
                    }
                }
            }

            /// <summary>
            /// Same steps as PortAWatchStop, for port F.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void PortFWatchStop()
            {
                if (DesignMode)
                    return;

                if (portFThread != null)
                {
                    portFStop = true;

                    try
                    {
                        // Joins in 10 ms steps and pumps messages between them until WatchPortF
                        // has returned.
                        while (!portFThread.Join(10))
                            Application.DoEvents();
                        portFThread = null;

                        if (portFStopped.WaitOne(5000, true))
                        {
                            portFStop = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        portFStop = false;
                        ex.ToString();
                    }
                }
            }

            /// <summary>
            /// Same steps as PortAWatchStop, for port G.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void PortGWatchStop()
            {
                if (DesignMode)
                    return;

                if (portGThread != null)
                {
                    portGStop = true;

                    try
                    {
                        // Joins in 10 ms steps and pumps messages between them until WatchPortG
                        // has returned.
                        while (!portGThread.Join(10))
                            Application.DoEvents();
                        portGThread = null;

                        if (portGStopped.WaitOne(5000, true))
                        {
                            portGStop = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        portGStop = false;
                        ex.ToString();
                    }
                }
            }

            /// <summary>
            /// Same steps as PortAWatchStop, for port H.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void PortHWatchStop()
            {
                if (DesignMode)
                    return;

                if (portHThread != null)
                {
                    portHStop = true;

                    try
                    {
                        // Joins in 10 ms steps and pumps messages between them until WatchPortH
                        // has returned.
                        while (!portHThread.Join(10))
                            Application.DoEvents();
                        portHThread = null;

                        if (portHStopped.WaitOne(5000, true))
                        {
                            portHStop = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        portHStop = false;
                        ex.ToString();
                    }
                }
            }

            /// <summary>
            /// Poll loop for port A, run on portAThread. It compares every read with lastPortA and
            /// passes only changed values to EvtPortA_OnEvent on the thread that owns portAControl.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private void WatchPortA()
            {
                Int32 datas;
                // One delegate is built per thread and reused for every Invoke.
                PortADataCallback u_InvokerCallA = new PortADataCallback(EvtPortA_OnEvent);
                try
                {
                    do
                    {
                        datas = GetPortAData();

                        // Equal values cause no call, so a port that stays at, say, 5 produces no
                        // events however often it is read.
                        if (lastPortA != datas)
                        {
                            // Invoke blocks the poll thread until EvtPortA_OnEvent returns, so a
                            // slow handler delays the next read. If portAControl has no window
                            // handle, Invoke throws and the general catch ends the thread.
                            this.portAControl.Invoke(u_InvokerCallA, datas);
                        }

                        else
                        {
                            // Sleep(0) only gives up the rest of the time slice to threads that
                            // are ready, with no fixed delay, so an idle port is read as fast as
                            // reads return.
                            System.Threading.Thread.Sleep(0);
                        }

                        // Stored after the handler has run, so each changed value is reported
                        // once. If Invoke throws, this line is skipped and the thread ends.
                        lastPortA = datas;

                    } while (portAStop == false);
                    // Normal exit after the stop flag was seen, which releases the wait in
                    // PortAWatchStop.
                    portAStopped.Set();
                }
                catch (System.TimeoutException TEX)
                {
                    // A TimeoutException after a stop was requested counts as a normal end.
                    // Without a pending stop the thread ends without signalling, and a later
                    // PortAWatchStop waits the full 5000 ms and leaves portAStop set.
                    if (portAStop)
                    {
                        TEX.ToString();
                        portAStopped.Set();
                        return;
                    }

                }

                catch (System.Exception ex)
                {
                    // Any other exception ends polling but still signals, so the stop method does
                    // not wait out its timeout.
                    ex.ToString();
                    portAStopped.Set();
                }

            }

            /// <summary>
            /// Poll loop for port B on portBThread, in the same form as WatchPortA: read, call
            /// EvtPortB_OnEvent through portBControl on a change, remember the value, repeat until
            /// portBStop.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private void WatchPortB()
            {
                Int32 datas;
                PortBDataCallback u_InvokerCallB = new PortBDataCallback(EvtPortB_OnEvent);
                try
                {
                    do
                    {
                        datas = GetPortBData();

                        if (lastPortB != datas)
                        {
                            // Blocks until the handler has run on the thread that owns
                            // portBControl.
                            this.portBControl.Invoke(u_InvokerCallB, datas);
                        }

                        else
                        {
                            System.Threading.Thread.Sleep(0);
                        }

                        lastPortB = datas;

                    } while (portBStop == false);
                    portBStopped.Set();
                }
                catch (System.TimeoutException TEX)
                {
                    // Only a TimeoutException seen after a stop request signals portBStopped;
                    // otherwise the thread ends unsignalled.
                    if (portBStop)
                    {
                        TEX.ToString();
                        portBStopped.Set();
                        return;
                    }

                }

                catch (System.Exception ex)
                {
                    ex.ToString();
                    portBStopped.Set();
                }

            }

            /// <summary>
            /// Poll loop for port C, started by PortCWatchStart after lastPortC holds the baseline
            /// read.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private void WatchPortC()
            {
                Int32 datas;
                PortCDataCallback u_InvokerCallC = new PortCDataCallback(EvtPortC_OnEvent);
                try
                {
                    do
                    {
                        datas = GetPortCData();

                        if (lastPortC != datas)
                        {
                            // Blocks until EvtPortC_OnEvent has run on the thread that owns
                            // portCControl, after which lastPortC takes the new value.
                            this.portCControl.Invoke(u_InvokerCallC, datas);
                        }

                        else
                        {
                            System.Threading.Thread.Sleep(0);
                        }

                        lastPortC = datas;

                    } while (portCStop == false);
                    portCStopped.Set();
                }
                catch (System.TimeoutException TEX)
                {
                    if (portCStop)
                    {
                        TEX.ToString();
                        portCStopped.Set();
                        return;
                    }

                }

                catch (System.Exception ex)
                {
                    ex.ToString();
                    portCStopped.Set();
                }

            }

            /// <summary>
            /// Poll loop for port D, started by PortDWatchStart, delivering changes through
            /// portDControl.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private void WatchPortD()
            {
                Int32 datas;
                PortDDataCallback u_InvokerCallD = new PortDDataCallback(EvtPortD_OnEvent);
                try
                {
                    do
                    {
                        datas = GetPortDData();

                        if (lastPortD != datas)
                        {
                            // Blocks until EvtPortD_OnEvent has run on the thread that owns
                            // portDControl.
                            this.portDControl.Invoke(u_InvokerCallD, datas);
                        }

                        else
                        {
                            System.Threading.Thread.Sleep(0);
                        }

                        lastPortD = datas;

                    } while (portDStop == false);
                    portDStopped.Set();
                }
                catch (System.TimeoutException TEX)
                {
                    if (portDStop)
                    {
                        TEX.ToString();
                        portDStopped.Set();
                        return;
                    }

                }

                catch (System.Exception ex)
                {
                    ex.ToString();
                    portDStopped.Set();
                }
            }

            /// <summary>
            /// Poll loop for port E, started by PortEWatchStart, delivering changes through
            /// portEControl.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private void WatchPortE()
            {
                Int32 datas;
                PortEDataCallback u_InvokerCallE = new PortEDataCallback(EvtPortE_OnEvent);

                try
                {
                    do
                    {
                        datas = GetPortEData();

                        if (lastPortE != datas)
                        {
                            // Blocks until EvtPortE_OnEvent has run on the thread that owns
                            // portEControl.
                            this.portEControl.Invoke(u_InvokerCallE, datas);
                        }

                        else
                        {
                            System.Threading.Thread.Sleep(0);
                        }

                        lastPortE = datas;

                    } while (portEStop == false);
                    portEStopped.Set();

                }

                catch (System.TimeoutException TEX)
                {
                    if (portEStop)
                    {
                        TEX.ToString();
                        portEStopped.Set();
                        return;
                    }
                }

                catch (System.Exception ex)
                {
                    ex.ToString();
                    portEStopped.Set();

                }

            }

            /// <summary>
            /// Poll loop for port F, started by PortFWatchStart, delivering changes through
            /// portFControl.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private void WatchPortF()
            {
                Int32 datas;

                PortFDataCallback u_InvokerCallF = new PortFDataCallback(EvtPortF_OnEvent);

                try
                {
                    do
                    {
                        datas = GetPortFData();
                        if (lastPortF != datas)
                        {
                            // Blocks until EvtPortF_OnEvent has run on the thread that owns
                            // portFControl.
                            this.portFControl.Invoke(u_InvokerCallF, datas);

                        }

                        else
                        {
                            System.Threading.Thread.Sleep(0);
                        }
                        lastPortF = datas;

                    } while (portFStop == false);
                    portFStopped.Set();

                }

                catch (System.TimeoutException TEX)
                {
                    if (portFStop)
                    {
                        TEX.ToString();
                        portFStopped.Set();
                        return;
                    }
                }

                catch (System.Exception ex)
                {
                    ex.ToString();
                    portFStopped.Set();
                }

            }

            /// <summary>
            /// Poll loop for port G, started by PortGWatchStart, delivering changes through
            /// portGControl.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private void WatchPortG()
            {
                Int32 datas;
                PortGDataCallback u_InvokerCallG = new PortGDataCallback(EvtPortG_OnEvent);

                try
                {
                    do
                    {
                        datas = GetPortGData();
                        if (lastPortG != datas)
                        {
                            // Blocks until EvtPortG_OnEvent has run on the thread that owns
                            // portGControl.
                            this.portGControl.Invoke(u_InvokerCallG, datas);

                        }

                        else
                        {
                            System.Threading.Thread.Sleep(0);
                        }
                        lastPortG = datas;

                    } while (portGStop == false);
                    portGStopped.Set();
                }
                catch (System.TimeoutException TEX)
                {
                    if (portGStop)
                    {
                        TEX.ToString();
                        portGStopped.Set();
                        return;
                    }
                }

                catch (System.Exception ex)
                {
                    ex.ToString();
                    portGStopped.Set();
                }

            }

            /// <summary>
            /// Poll loop for port H, started by PortHWatchStart, delivering changes through
            /// portHControl.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private void WatchPortH()
            {
                Int32 datas;
                PortHDataCallback u_InvokerCallH = new PortHDataCallback(EvtPortH_OnEvent);

                try
                {
                    do
                    {
                        datas = GetPortHData();
                        if (lastPortH != datas)
                        {

                            // Blocks until EvtPortH_OnEvent has run on the thread that owns
                            // portHControl.
                            this.portHControl.Invoke(u_InvokerCallH, datas);

                        }

                        else
                        {
                            System.Threading.Thread.Sleep(0);
                        }
                        lastPortH = datas;

                    } while (portHStop == false);
                    portHStopped.Set();
                }
                catch (System.TimeoutException TEX)
                {
                    if (portHStop)
                    {
                        TEX.ToString();
                        portHStopped.Set();
                        return;
                    }
                }

                catch (System.Exception ex)
                {
                    // Any exception other than a timeout ends port H polling and signals
                    // portHStopped, so PortHWatchStop returns without its 5000 ms wait.
                    ex.ToString();
                    portHStopped.Set();
                }

            }

        }
}

/*
 * Sends a string to the selected Bluetooth port as bytes in a configurable code page, and lets
 * only one send run at a time by holding btSemaphore. Sending happens only while iConnecting
 * equals 2. The port number selport picks one of ten writers and one of ten per-port first-send
 * flags. On a port's first send, or when more than 60 seconds have passed since the last completed
 * send (xtimer), two zero bytes go out first, followed by a one-second pause and then the payload.
 * Otherwise the payload goes out at once. Exceptions are swallowed, and the semaphore is always
 * released.
 */
using System;
using System.Text;
using System.Threading.Tasks;
using Windows.Devices.Bluetooth.Rfcomm;
using Windows.Devices.Bluetooth.Advertisement;
using Windows.Storage.Streams;
using Windows.Data.Xml;
using Windows.Data.Xml.Dom;
using Windows.Data.Html;
using System.ComponentModel.DataAnnotations;
using Windows.Foundation;

namespace Quadetix.Net
{
    public partial class BluetoothPort
    {
        /// <summary>
        /// Because the method is async void, callers cannot await it or observe a failure.
        /// Overlapping calls wait on btSemaphore, so their writes never interleave on the writers.
        /// </summary>
        public async void Send(string data)
        {

            // The wait sits outside the try so that the Release in finally only runs after the
            // semaphore has actually been acquired.
            await btSemaphore.WaitAsync();

            try
            {
                // In any other connection state the call acquires and releases the semaphore
                // without writing anything.
                if (iConnecting == 2)
                {

                    this.stimer = DateTime.Now;
                    // Ticks are 100-nanosecond units, so a difference of 900,000,000 ticks is 90
                    // seconds. For example, with xtimer at 10:00:00 and now at 10:01:30,
                    // fromSeconds is 90.
                    long lg = stimer.Ticks - this.xtimer.Ticks;
                    TimeSpan timeSpan = new TimeSpan(lg);
                    double fromSeconds = timeSpan.TotalSeconds;
                    // Copies the chosen port's first-send flag into IsFirst. If selport is outside
                    // 1 to 10, IsFirst keeps its value from an earlier call and every later switch
                    // writes nothing.
                    switch (this.selport)
                    {
                        case 1:
                            this.IsFirst = this.IsFirstNum1;
                            break;
                        case 2:
                            this.IsFirst = this.IsFirstNum2;
                            break;
                        case 3:
                            this.IsFirst = this.IsFirstNum3;
                            break;
                        case 4:
                            this.IsFirst = this.IsFirstNum4;
                            break;
                        case 5:
                            this.IsFirst = this.IsFirstNum5;
                            break;
                        case 6:
                            this.IsFirst = this.IsFirstNum6;
                            break;
                        case 7:
                            this.IsFirst = this.IsFirstNum7;
                            break;
                        case 8:
                            this.IsFirst = this.IsFirstNum8;
                            break;
                        case 9:
                            this.IsFirst = this.IsFirstNum9;
                            break;
                        case 10:
                            this.IsFirst = this.IsFirstNum10;
                            break;
                    }

                    // The preamble path is taken after more than 60 idle seconds or on the port's
                    // first send. Exactly 60 seconds does not qualify.
                    if ((fromSeconds > 60) || this.IsFirst)
                    {

                        // This two-byte zero preamble is written and flushed on its own before any
                        // payload bytes.
                        byte[] buffer = new byte[2];
                        buffer[0] = 0;
                        buffer[1] = 0;
                        // Only the shared copy is cleared here. The per-port flag is cleared
                        // below, after the preamble has been stored.
                        this.IsFirst = false;
                        switch (this.selport)
                        {
                            case 1:
                                writerNum1.WriteBytes(buffer);
                                // StoreAsync flushes the buffered preamble to the port. If it
                                // throws, the catch skips everything after it.
                                await writerNum1.StoreAsync();
                                break;
                            case 2:
                                writerNum2.WriteBytes(buffer);
                                await writerNum2.StoreAsync();
                                break;
                            case 3:
                                writerNum3.WriteBytes(buffer);
                                await writerNum3.StoreAsync();
                                break;
                            case 4:
                                writerNum4.WriteBytes(buffer);
                                await writerNum4.StoreAsync();
                                break;
                            case 5:
                                writerNum5.WriteBytes(buffer);
                                await writerNum5.StoreAsync();
                                break;
                            case 6:
                                writerNum6.WriteBytes(buffer);
                                await writerNum6.StoreAsync();
                                break;
                            case 7:
                                writerNum7.WriteBytes(buffer);
                                await writerNum7.StoreAsync();
                                break;
                            case 8:
                                writerNum8.WriteBytes(buffer);
                                await writerNum8.StoreAsync();
                                break;
                            case 9:
                                writerNum9.WriteBytes(buffer);
                                await writerNum9.StoreAsync();
                                break;
                            case 10:
                                writerNum10.WriteBytes(buffer);
                                await writerNum10.StoreAsync();
                                break;
                        }
                        // Clearing the per-port flag only after the preamble has flushed means a
                        // throwing StoreAsync leaves the flag set. The next send on that port then
                        // retries the preamble.
                        switch (this.selport)
                        {
                            case 1:
                                this.IsFirstNum1 = false;
                                break;
                            case 2:
                                this.IsFirstNum2 = false;
                                break;
                            case 3:
                                this.IsFirstNum3 = false;
                                break;
                            case 4:
                                this.IsFirstNum4 = false;
                                break;
                            case 5:
                                this.IsFirstNum5 = false;
                                break;
                            case 6:
                                this.IsFirstNum6 = false;
                                break;
                            case 7:
                                this.IsFirstNum7 = false;
                                break;
                            case 8:
                                this.IsFirstNum8 = false;
                                break;
                            case 9:
                                this.IsFirstNum9 = false;
                                break;
                            case 10:
                                this.IsFirstNum10 = false;
                                break;
                        }

                        // The one-second pause between preamble and payload happens while the
                        // semaphore is held, so every other queued send is delayed by it too.
                        await Task.Delay(TimeSpan.FromMilliseconds(1000));
                        // Registering the code-pages provider makes legacy code pages available to
                        // GetEncoding. Without it, .NET Core and later only offer a small built-in
                        // set.
                        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
                        // If MyCodePage names an unsupported code page, GetEncoding throws. The
                        // catch swallows the error and no payload is sent, although the preamble
                        // has already gone out.
                        byte[] bytes = Encoding.GetEncoding(this.MyCodePage).GetBytes(data);
                        // The payload goes to the same writer that received the preamble, because
                        // selport is read again here.
                        switch (this.selport)
                        {
                            case 1:
                                writerNum1.WriteBytes(bytes);
                                await writerNum1.StoreAsync();
                                break;
                            case 2:
                                writerNum2.WriteBytes(bytes);
                                await writerNum2.StoreAsync();
                                break;
                            case 3:
                                writerNum3.WriteBytes(bytes);
                                await writerNum3.StoreAsync();
                                break;
                            case 4:
                                writerNum4.WriteBytes(bytes);
                                await writerNum4.StoreAsync();
                                break;
                            case 5:
                                writerNum5.WriteBytes(bytes);
                                await writerNum5.StoreAsync();
                                break;
                            case 6:
                                writerNum6.WriteBytes(bytes);
                                await writerNum6.StoreAsync();
                                break;
                            case 7:
                                writerNum7.WriteBytes(bytes);
                                await writerNum7.StoreAsync();
                                break;
                            case 8:
                                writerNum8.WriteBytes(bytes);
                                await writerNum8.StoreAsync();
                                break;
                            case 9:
                                writerNum9.WriteBytes(bytes);
                                await writerNum9.StoreAsync();
                                break;
                            case 10:
                                writerNum10.WriteBytes(bytes);
                                await writerNum10.StoreAsync();
                                break;
                        }
                        // The idle clock restarts only after the payload has been stored. A failed
                        // write leaves xtimer unchanged, so the next call may take the preamble
                        // path again.
                        this.xtimer = DateTime.Now;
                    }
                    else
                    {
                        // Sends less than 60 seconds apart on an already-started port skip the
                        // preamble and the pause.
                        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
                        // Characters that the chosen code page cannot represent are handled by the
                        // encoding's default replacement behaviour.
                        byte[] bytes = Encoding.GetEncoding(this.MyCodePage).GetBytes(data);
                        switch (this.selport)
                        {
                            case 1:
                                writerNum1.WriteBytes(bytes);
                                await writerNum1.StoreAsync();
                                break;
                            case 2:
                                writerNum2.WriteBytes(bytes);
                                await writerNum2.StoreAsync();
                                break;
                            case 3:
                                writerNum3.WriteBytes(bytes);
                                await writerNum3.StoreAsync();
                                break;
                            case 4:
                                writerNum4.WriteBytes(bytes);
                                await writerNum4.StoreAsync();
                                break;
                            case 5:
                                writerNum5.WriteBytes(bytes);
                                await writerNum5.StoreAsync();
                                break;
                            case 6:
                                writerNum6.WriteBytes(bytes);
                                await writerNum6.StoreAsync();
                                break;
                            case 7:
                                writerNum7.WriteBytes(bytes);
                                await writerNum7.StoreAsync();
                                break;
                            case 8:
                                writerNum8.WriteBytes(bytes);
                                await writerNum8.StoreAsync();
                                break;
                            case 9:
                                writerNum9.WriteBytes(bytes);
                                await writerNum9.StoreAsync();
                                break;
                            case 10:
                                writerNum10.WriteBytes(bytes);
                                await writerNum10.StoreAsync();
                                break;
                        }
                        // Each completed send pushes the 60-second window forward. A stream of
                        // sends less than a minute apart therefore never triggers the preamble
                        // again.
                        this.xtimer = DateTime.Now;
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Releasing in finally keeps one failed send from blocking every later call to
                // Send.
                btSemaphore.Release();
            }
            
        }
    }
}

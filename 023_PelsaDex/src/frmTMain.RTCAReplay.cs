// frmTMain's RTCA (DO-317) and Simula replay and intruder content: a recorded message read back (the kernel records each as a 16-bit length and its bytes), the RTCA replay paced as the ABTG replay is, the intruder content kept from one scenario to the next, and the targets the kernel stored read back into the intruder grids.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;

namespace PelsaDex
{
    public partial class frmTMain
    {
        /// <summary>
        /// The next recorded message (the kernel writes each as its Int16 length and then its bytes); len is its
        /// length, time the delay before it is sent: the screen's replay rate, as the records hold no time.
        /// </summary>
        private byte[] GetRePLayMsg(ref short len, ref long time)
        {
            len = br_abtgreader.ReadInt16();
            byte[] msg = br_abtgreader.ReadBytes(len);
            time = (long)tpgeSimMode.RePlayingRate;
            return msg;
        }

        /// <summary>
        /// Starts the RTCA replay as the ABTG replay starts: the intruder grid cleared, the first record sent at
        /// once, the rest by the worker at the screen's replay rate (the kernel takes them as ABTG traffic, the
        /// RTCA 317 mode being on while the file is open).
        /// </summary>
        private void BeginRTCARePlaying()
        {
            if (br_abtgreader == null)
                return;
            if (backRTCARePlay == null)
            {
                backRTCARePlay = new BackgroundWorker { WorkerSupportsCancellation = true };
                backRTCARePlay.DoWork += (s, e) => DoRTCARePlaying((BackgroundWorker)s, e);
                backRTCARePlay.RunWorkerCompleted += backRTCARePlay_RunWorkerCompleted;
            }
            RTCA_ClearIntruderGrid();
            tcasRTCAMode.ledRePlaying.OffColor = Color.DarkGreen;
            tcasRTCAMode.ledRePlaying.BlinkInterval = new TimeSpan(0, 0, 0, 0, (int)tcasRTCAMode.RePlayingRate);
            if (br_abtgreader.BaseStream.Position < br_abtgreader.BaseStream.Length)
            {
                byte[] data = br_abtgreader.ReadBytes(br_abtgreader.ReadInt16());
                if (data.Length > 0)
                    FromUIToKernel.MelriTixTrafficGenerator_MessageHeaderID04(data);
            }
            tcasRTCAMode.ledRePlaying.Value = true;
            cwatch.Reset();
            cwatch.Start();
            backRTCARePlay.RunWorkerAsync();
        }

        /// <summary>
        /// One record every replay period until the file ends or the replay is cancelled.
        /// </summary>
        private void DoRTCARePlaying(BackgroundWorker worker, DoWorkEventArgs e)
        {
            while (!e.Cancel)
            {
                if (cwatch.ElapsedMilliseconds >= tcasRTCAMode.RePlayingRate)
                {
                    cwatch.Reset();
                    cwatch.Start();
                    if (br_abtgreader.BaseStream.Position < br_abtgreader.BaseStream.Length)
                    {
                        byte[] data = br_abtgreader.ReadBytes(br_abtgreader.ReadInt16());
                        if (data.Length > 0)
                            FromUIToKernel.MelriTixTrafficGenerator_MessageHeaderID04(data);
                    }
                    else
                        e.Cancel = true;
                }
                if (worker.CancellationPending)
                    e.Cancel = true;
                System.Threading.Thread.Sleep(10);
            }
            cwatch.Stop();
            cwatch.Reset();
        }

        private void backRTCARePlay_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            tcasRTCAMode.ledRePlaying.OffColor = Color.LightGray;
            RTCA_CloseStreamReader();
            tcasRTCAMode.cmdStop.Text = "Stopping";
            ReplayJustCompleted = true;
        }

        /// <summary>
        /// A scenario's intruder content starts empty: the grid and the queued records cleared.
        /// </summary>
        private void BeginRTCAIntruderContent()
        {
            QueueRTCAIC.Clear();
            RTCA_ClearIntruderGrid();
        }

        /// <summary>
        /// Records still queued when the scenario stops are dropped.
        /// </summary>
        private void StopRTCAIntuderContent()
        {
            QueueRTCAIC.Clear();
        }

        /// <summary>
        /// The DO-317 targets the kernel stored, each shown as the kernel's intruder content message shows it.
        /// </summary>
        private void FromUIToDB_ReadDO317Targets()
        {
            foreach (byte[] data in myContainer.GetDO317Data())
                RTCA317_IntruderContent(data);
        }

        /// <summary>
        /// The Simula targets the kernel stored, each shown as the kernel's intruder content message shows it.
        /// </summary>
        private void FromUIToDB_ReadSimulaTargets()
        {
            foreach (byte[] data in myContainer.GetSimulaData())
                Simula_IntruderContent(data);
        }
    }
}

/*
 * Plays sound files through DirectSound for a running process named sh5. The constructor binds a
 * new sound device to the main window of the first such process it finds. Both PlaySound overloads
 * load a file into a new buffer on that device, start it, and report success as a bool instead of
 * throwing. Destroy releases the device. If no sh5 process is running at construction, the device
 * stays null.
 */
using System;
using System.Diagnostics;
using System.IO;
using Microsoft.DirectX.DirectSound;

namespace ObleZa.SilentHunter5
{
    public class BraraVio
    {
        Device device;
        Process sh5process = null;
        public BraraVio()
        {
            Trace.WriteLine("BraraVio constructor");
            foreach (Process p in Process.GetProcesses())
            {
                if (p.ProcessName == "sh5")
                {
                    sh5process = p;
                    device = new Device();
                    device.SetCooperativeLevel(sh5process.MainWindowHandle, CooperativeLevel.Priority);
                    break;
                }
            }
        }
        public bool PlaySound(string soundpath, float volume)
        {
            if (File.Exists(soundpath))
            {
                try
                {
                    BufferDescription bd = new BufferDescription();
                    // With GlobalFocus false, the buffer is audible only while the sh5 window has
                    // focus.
                    bd.GlobalFocus = false;
                    bd.ControlVolume = true;
                    Microsoft.DirectX.DirectSound.Buffer sound = new Microsoft.DirectX.DirectSound.Buffer(soundpath, bd, device);

                    // Clamping keeps the computed attenuation within DirectSound's valid range.
                    if (volume < 0)
                    {
                        volume = 0.0f;
                    }
                    else if (volume > 1.0)
                    {
                        volume = 1.0f;
                    }
                    // Maps 0..1 onto -10000..0 hundredths of a decibel, so 0.5 gives -10000 + 5000
                    // = -5000, and 1 gives 0, which is no attenuation.
                    int vol = -10000 + Convert.ToInt32(volume * 10000);
                    
                    sound.Volume = vol;

                    sound.Play(0, BufferPlayFlags.Default);
                }
                catch
                {
                    // Any load or playback failure is reported as false rather than thrown.
                    return false;
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool PlaySound(string soundpath)
        {
            if (File.Exists(soundpath))
            {
                try
                {
                    // This overload uses default buffer settings, so no volume control is
                    // requested.
                    Microsoft.DirectX.DirectSound.Buffer sound = new Microsoft.DirectX.DirectSound.Buffer(soundpath, device);

                    sound.Play(0, BufferPlayFlags.Default);
                }
                catch
                {
                    return false;
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        public void Destroy()
        {
            if (device != null)
            {
                device.Dispose();
            }
            // After Destroy, later PlaySound calls run with a null device.
            device = null;            
            sh5process = null;
        }

   }
}

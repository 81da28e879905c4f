/*
 * These xUnit tests drive the biometric enrollment, verification and driver-installation code
 * against a reader that takes PNG images placed in a sample folder. Finger draws a fixed ridge
 * pattern for each finger number plus noise for each sample, so samples of one finger are alike
 * but never identical. Touch drops an image into the folder, and WaitFor pumps the Windows Forms
 * message loop until the expected event or label text arrives. Field reads the forms' private
 * controls by reflection. The installation tests first delete the DigitalPersona registry tree and
 * run inside a WindowsFormsSynchronizationContext.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraWizard;
using Microsoft.Win32;
using Valrovio.Biometric;
using Xunit;

namespace PunchIn.Tests
{
    public class BiometricTests
    {
        /// <summary>
        /// The PUNCHIN_SAMPLES environment variable names the sample folder; without it,
        /// dpfp-samples under the temp path is used. The constructor creates the folder, and it
        /// does nothing if the folder already exists.
        /// </summary>
        static readonly string Samples = Environment.GetEnvironmentVariable("PUNCHIN_SAMPLES") ?? Path.Combine(Path.GetTempPath(), "dpfp-samples");

        public BiometricTests()
        {
            Directory.CreateDirectory(Samples);
        }

        /// <summary>A sample of a finger: the finger's ridge pattern with a little noise of the sample's own.</summary>
        static byte[] Finger(int finger, int sample)
        {
            // The ridges generator is seeded by the finger alone, so every sample of a finger
            // draws the same ellipses. The noise seed is finger*100+sample, so finger 1 sample 3
            // gives 103 and finger 2 sample 3 gives 203, which keeps seeds distinct for samples
            // below 100.
            Random ridges = new Random(finger), noise = new Random(finger * 100 + sample);
            using (Bitmap bmp = new Bitmap(96, 96))
            using (MemoryStream png = new MemoryStream())
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    // Fourteen black ellipses with corners in -20..89 and sizes 8..39 on a 96x96
                    // image, so some are clipped at the edges.
                    for (int i = 0; i < 14; i++)
                        g.FillEllipse(Brushes.Black, ridges.Next(-20, 90), ridges.Next(-20, 90), ridges.Next(8, 40), ridges.Next(8, 40));
                }
                // Sixty gray pixels at random places; two of them may land on the same pixel.
                for (int i = 0; i < 60; i++)
                    bmp.SetPixel(noise.Next(96), noise.Next(96), Color.Gray);
                bmp.Save(png, ImageFormat.Png);
                return png.ToArray();
            }
        }

        /// <summary>
        /// An even light-gray image with no ridges, used as the sample the reader should fail to
        /// capture.
        /// </summary>
        static byte[] Blank()
        {
            using (Bitmap bmp = new Bitmap(96, 96))
            using (MemoryStream png = new MemoryStream())
            {
                using (Graphics g = Graphics.FromImage(bmp))
                    g.Clear(Color.LightGray);
                bmp.Save(png, ImageFormat.Png);
                return png.ToArray();
            }
        }

        /// <summary>Places a finger on the reader: the image file appears in its sample folder.</summary>
        static void Touch(byte[] image)
        {
            // The image is written to a temp file first and then moved in, so it arrives in the
            // sample folder as a finished file.
            string tmp = Path.GetTempFileName();
            File.WriteAllBytes(tmp, image);
            File.Move(tmp, Path.Combine(Samples, Guid.NewGuid().ToString("N") + ".png"));
        }

        /// <summary>
        /// Polls every 20 ms for up to 30 seconds, calling DoEvents so that events raised on the
        /// form thread get delivered. It checks done once more after the loop and returns that
        /// result, so a timeout gives false, which the callers' Assert.True turns into a failure.
        /// </summary>
        static bool WaitFor(Func<bool> done)
        {
            DateTime until = DateTime.Now.AddSeconds(30);
            while (!done() && DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return done();
        }

        /// <summary>
        /// GetField returns null for an unknown name, so a misspelt field ends in a
        /// NullReferenceException rather than a clear message.
        /// </summary>
        static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// The success handler is attached before StartCapture so that no event is missed. Four
        /// samples, 0 to 3, of one finger are touched, and the template is copied out of
        /// LastSuccessfulTemplate before the using block disposes the enrollment.
        /// </summary>
        static byte[] Enroll(int finger)
        {
            byte[] template = null;
            using (DigitalPersonaEnrollment enrollment = new DigitalPersonaEnrollment(Valrovio.Biometric.Priority.Normal))
            {
                enrollment.OnFingerPrintEnrollmentSucceeded += (s, e) => template = enrollment.LastSuccessfulTemplate;
                enrollment.StartCapture();
                for (int i = 0; i < 4; i++)
                    Touch(Finger(finger, i));
                Assert.True(WaitFor(() => template != null));
            }
            return template;
        }

        [Fact]
        public void EnrollmentDialogMakesATemplateFromFourSamplesOfOneFinger()
        {
            // After three of the four samples, the label must show one sample still needed, no
            // template may exist yet, and the picture must show the last sample.
            frmBiometricEnrollment dlg = new frmBiometricEnrollment();
            dlg.Show();
            for (int i = 0; i < 3; i++)
                Touch(Finger(1, i));
            Assert.True(WaitFor(() => Field<LabelControl>(dlg, "labelControlNeeded").Text == "Samples needed: 1"));
            Assert.Null(dlg.FingerPrintEnrolledTemplate);
            Assert.NotNull(Field<PictureEdit>(dlg, "pictureEditSample").Image);

            // The fourth sample completes the enrollment: the dialog closes itself with OK, and
            // the string property is the Base64 form of the template bytes.
            Touch(Finger(1, 3));
            Assert.True(WaitFor(() => dlg.IsDisposed));
            Assert.Equal(DialogResult.OK, dlg.DialogResult);
            Assert.Equal(Convert.ToBase64String(dlg.FingerPrintEnrolledTemplate), dlg.FingerPrintEnrolledTemplateString);
        }

        [Fact]
        public void SamplesOfDifferentFingersFailTheEnrollmentAndItStartsOver()
        {
            // Fingers 10 to 13 each give one sample, so the four do not match. One failure is
            // expected, with no template and the count of needed samples back at 4.
            int failed = 0;
            using (DigitalPersonaEnrollment enrollment = new DigitalPersonaEnrollment(Valrovio.Biometric.Priority.Exclusive))
            {
                enrollment.OnFingerPrintEnrollmentFailed += (s, e) => failed++;
                enrollment.StartCapture();
                for (int i = 0; i < 4; i++)
                    Touch(Finger(10 + i, 0));
                Assert.True(WaitFor(() => failed == 1));
                Assert.Null(enrollment.LastSuccessfulTemplate);
                Assert.Equal(4u, enrollment.NumberOfSamplesNeeded);
            }
        }

        [Fact]
        public void VerificationNamesTheEmployeeOfTheFingerAndRefusesAnUnknownFinger()
        {
            // as the employee table keeps the templates (Base64) and frmMain hands them on
            List<TemplateMapping<int>> templates = new List<TemplateMapping<int>>
            {
                new TemplateMapping<int> { RepresentedObject = 7, TemplateBytes = Convert.FromBase64String(Convert.ToBase64String(Enroll(2))) },
                new TemplateMapping<int> { RepresentedObject = 9, TemplateBytes = Enroll(3) },
            };
            // Employee 7 is enrolled with finger 2 and employee 9 with finger 3.
            int succeeded = 0, failed = 0;
            using (DigitalPersonaVerification<int> verification = new DigitalPersonaVerification<int>(Valrovio.Biometric.Priority.High))
            {
                verification.OnFingerPrintVerificationSucceeded += (s, e) => succeeded++;
                verification.OnFingerPrintVerificationFailed += (s, e) => failed++;
                verification.SetTemplates(templates);
                verification.StartCapture();

                // Sample 7 of finger 3 is new, because enrollment used samples 0 to 3, yet it has
                // finger 3's ridges and so must be matched to employee 9.
                Touch(Finger(3, 7));
                Assert.True(WaitFor(() => succeeded == 1));
                Assert.Equal(9, verification.LastVerifiedRepresentedObject);

                // Finger 4 was never enrolled, so it must fail while the success count stays at 1.
                Touch(Finger(4, 0));
                Assert.True(WaitFor(() => failed == 1));
                Assert.Equal(1, succeeded);
            }
        }

        [Fact]
        public void PoorSampleIsReportedAsAFailedCapture()
        {
            int failedCaptures = 0, captured = 0;
            using (DigitalPersonaVerification<int> verification = new DigitalPersonaVerification<int>(Valrovio.Biometric.Priority.Normal))
            {
                verification.OnFingerPrintFailedCapture += (s, e) => failedCaptures++;
                verification.OnFingerPrintSuccessfullyCaptured += (s, e) => captured++;
                // With an empty template list, only the capture events matter here: a ridged
                // sample counts as captured, and the blank image counts as a failed capture.
                verification.SetTemplates(new List<TemplateMapping<int>>());
                verification.StartCapture();

                Touch(Finger(5, 0));
                Assert.True(WaitFor(() => captured == 1));
                Assert.Equal(0, failedCaptures);

                Touch(Blank());
                Assert.True(WaitFor(() => failedCaptures == 1));
            }
        }

        [Fact]
        public void VerificationRefusesAPriorityItCannotGiveTheReader()
        {
            // Assert.Throws needs the exact type Exception, not a subclass, and the constructor
            // itself must refuse LowLatency with this message.
            Exception ex = Assert.Throws<Exception>(() => new DigitalPersonaVerification<int>(Valrovio.Biometric.Priority.LowLatency));
            Assert.Equal("Can not initiate capture.", ex.Message);
        }

        /// <summary>
        /// Deletes the whole HKLM SOFTWARE\DigitalPersona tree if it exists, so the driver check
        /// starts out false.
        /// </summary>
        static void Uninstall()
        {
            if (Registry.LocalMachine.OpenSubKey(@"SOFTWARE\DigitalPersona") != null)
                Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\DigitalPersona");
        }

        /// <summary>Runs body with the context Application.Run gives the program's thread, which the download's completion needs.</summary>
        static void OnFormsContext(Action body)
        {
            // The previous context is restored in finally so that later code on this thread does
            // not keep the forms context.
            SynchronizationContext previous = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            try { body(); }
            finally { SynchronizationContext.SetSynchronizationContext(previous); }
        }

        /// <summary>Opens the wizard and moves from the welcome page to the installation page, choosing "Install".</summary>
        static frmBiometricInstallationWizard StartInstallation()
        {
            // The first GoNext leaves the welcome page. Setting the radio group to "Install" picks
            // the branch that the second GoNext follows to the installation page.
            frmBiometricInstallationWizard wizard = new frmBiometricInstallationWizard();
            wizard.Show();
            WizardControl control = Field<WizardControl>(wizard, "wizardControl1");
            Assert.True(control.GoNext());
            Field<RadioGroup>(wizard, "radioContinueToConfigure").EditValue = "Install";
            Assert.True(control.GoNext());
            Assert.Same(Field<WizardPage>(wizard, "wizardPageInstallation"), control.SelectedPage);
            return wizard;
        }

        [Fact]
        public void InstallationWizardInstallsTheDriverAndTestsTheReader()
        {
            Uninstall();
            Assert.False(DigitalPersonaDeviceManager.VerifyDriversFor4500Installed());

            // While the status reads Installing..., the page must refuse Cancel. AllowCancel must
            // come back only after the success text appears, and by then the driver check must be
            // true.
            OnFormsContext(() =>
            {
                frmBiometricInstallationWizard wizard = StartInstallation();
                Label status = Field<Label>(wizard, "lblStatus");
                WizardPage page = Field<WizardPage>(wizard, "wizardPageInstallation");
                // the wizard can not be cancelled or closed until the installer has ended
                Assert.True(WaitFor(() => status.Text == "Installing..."), status.Text);
                Assert.False(page.AllowCancel);
                Assert.True(WaitFor(() => status.Text.StartsWith("Successfully installed")), status.Text);
                Assert.True(WaitFor(() => page.AllowCancel));
                Assert.True(DigitalPersonaDeviceManager.VerifyDriversFor4500Installed());

                // The next page tests the reader, and its label must prompt for a finger.
                Assert.True(Field<WizardControl>(wizard, "wizardControl1").GoNext());
                Label device = Field<Label>(wizard, "lblDeviceStatus");
                Assert.True(WaitFor(() => device.Text == "Place your finger on the scanner to test."), device.Text);
                wizard.Close();
            });
        }

        /// <summary>Runs the installation to its failure and gives the status it ends with.</summary>
        static string FailedInstallation()
        {
            // After a failure, the page allows Next, the driver check stays false, and Close
            // disposes the wizard, which is shown modelessly.
            string text = null;
            OnFormsContext(() =>
            {
                frmBiometricInstallationWizard wizard = StartInstallation();
                Label status = Field<Label>(wizard, "lblStatus");
                Assert.True(WaitFor(() => status.Text.StartsWith("Failed")), status.Text);
                text = status.Text;
                Assert.True(Field<WizardPage>(wizard, "wizardPageInstallation").AllowNext);
                Assert.False(DigitalPersonaDeviceManager.VerifyDriversFor4500Installed());
                wizard.Close();
                Assert.True(wizard.IsDisposed);
            });
            return text;
        }

        [Fact]
        public void FailingDownloadOrDriverInstallationIsReported()
        {
            Uninstall();
            // The test changes this Hashtable's entries in place and expects the wizard to read
            // the changed download paths. The original values are kept in x64 and x86 and restored
            // in finally.
            System.Collections.Hashtable settings = Biometric.Globals.Gl.GetConfiguration().Value;
            object x64 = settings["APP.X64DOWNLOADPATHDP"], x86 = settings["APP.X86DOWNLOADPATHDP"];
            try
            {
                // Both paths point to the x64 path plus ".missing", so the download fails on
                // either architecture.
                settings["APP.X64DOWNLOADPATHDP"] = settings["APP.X86DOWNLOADPATHDP"] = x64 + ".missing";
                Assert.StartsWith("Failed downloading Biometric module: ", FailedInstallation());

                settings["APP.X64DOWNLOADPATHDP"] = x64;
                settings["APP.X86DOWNLOADPATHDP"] = x86;
                // With the real paths restored, PUNCHIN_INSTALLER_EXITCODE=3 must appear as error
                // code 3 in the status.
                Environment.SetEnvironmentVariable("PUNCHIN_INSTALLER_EXITCODE", "3");
                Assert.Equal("Failed installing Biometric module with error code: 3", FailedInstallation());
            }
            finally
            {
                settings["APP.X64DOWNLOADPATHDP"] = x64;
                settings["APP.X86DOWNLOADPATHDP"] = x86;
                Environment.SetEnvironmentVariable("PUNCHIN_INSTALLER_EXITCODE", null);
            }
        }
    }
}

/*
 * Tests drive a CtrlFireSmokePage hosted in a plain Form against a GSOGeoParticle whose emitters
 * each test adds before opening the page. Open must run after the emitters are added, because
 * showing the page is what loads its boxes from the particle. Box and Ring only work once the page
 * is the host's first control. Edits are made by setting a box's Text or BackColor and then
 * reading the emitters back. ChooseColour answers the modal colour dialog with a timer so that a
 * click can run unattended, and it raises the click through MainFrmTests.Raise.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GeoScene.Data;
using GeoScene.Globe;
using Xunit;

namespace WorldGIS.Tests
{
    /// <summary>
    /// xUnit builds a new instance for every test and calls Dispose after it, so each test gets its
    /// own host form and particle.
    /// </summary>
    public class FireSmokePageTests : IDisposable
    {
        private readonly Form host = new Form();
        private readonly GSOGeoParticle particle = new GSOGeoParticle();

        public void Dispose()
        {
            host.Dispose();
        }

        /// <summary>Shows the page in a form, as a host does; that loads it from the particle.</summary>
        private void Open()
        {
            // The page is the only child of host, which Box relies on when it reads Controls[0].
            host.Controls.Add(new CtrlFireSmokePage(particle, new GSOGlobeControl()));
            host.Show();
        }

        private Control Box(string name)
        {
            // Looks the box up by its Name among the page's direct children; it yields null if
            // Open has not run or the name does not match.
            return host.Controls[0].Controls[name];
        }

        private GSORingParticleEmitter Ring(int index)
        {
            // The cast throws if the emitter at index is not a ring.
            return (GSORingParticleEmitter)particle.GetEmitterAt(index);
        }

        private void OpenThreeRings()
        {
            // Ring i gets each value offset by i, so ring 0 has size 10, life 3, 30 per second and
            // radius 40, while ring 1 has 11, 4, 31 and 41. The loading asserts can therefore tell
            // ring 0 apart from the others.
            for (int i = 0; i < 3; i++)
            {
                GSORingParticleEmitter ring = new GSORingParticleEmitter();
                ring.SetSizeFix(10 + i, 10 + i);
                ring.LifeFix = 3 + i;
                ring.EmitPerSec = 30 + i;
                ring.OuterRadius = 40 + i;
                ring.ColorRndStart = Color.Red;
                ring.ColorRndEnd = Color.Yellow;
                particle.AddEmitter(ring);
            }
            Open();
        }

        [Fact]
        public void LoadingFillsTheBoxesFromRingZero()
        {
            OpenThreeRings();
            Assert.Equal("10", Box("textBoxSetSizeFixX").Text);
            Assert.Equal("10", Box("textBoxSetSizeFixY").Text);
            Assert.Equal("3", Box("textBoxLifeFix").Text);
            Assert.Equal("30", Box("textBoxEmitPerSec").Text);
            Assert.Equal("40", Box("textBoxOuterRadius").Text);
            Assert.Equal(Color.Red, Box("textBoxColorRndStart").BackColor);
            Assert.Equal(Color.Yellow, Box("textBoxColorRndEnd").BackColor);
            // Loading writes nothing back to the rings.
            Assert.Equal(new[] { 3f, 4f, 5f }, new[] { Ring(0).LifeFix, Ring(1).LifeFix, Ring(2).LifeFix });
            Assert.Equal(new[] { 30f, 31f, 32f }, new[] { Ring(0).EmitPerSec, Ring(1).EmitPerSec, Ring(2).EmitPerSec });
            Assert.Equal(new[] { 40f, 41f, 42f }, new[] { Ring(0).OuterRadius, Ring(1).OuterRadius, Ring(2).OuterRadius });
        }

        [Fact]
        public void EditsReachTheThreeRings()
        {
            OpenThreeRings();
            Box("textBoxSetSizeFixX").Text = "20";
            Box("textBoxSetSizeFixY").Text = "20";
            Box("textBoxEmitPerSec").Text = "60";
            Box("textBoxOuterRadius").Text = "30";
            Box("textBoxLifeFix").Text = "2";
            Assert.Equal(new PointF(20, 20), Ring(0).SizeFix);
            Assert.Equal(new PointF(20, 20), Ring(1).SizeFix);
            // The expected values are not the same for every ring: ring 2 keeps a different size,
            // and the emit rate and radius differ per ring as listed.
            Assert.Equal(new PointF(50, 50), Ring(2).SizeFix);
            Assert.Equal(new[] { 60f, 60f, 12f }, new[] { Ring(0).EmitPerSec, Ring(1).EmitPerSec, Ring(2).EmitPerSec });
            Assert.Equal(new[] { 24f, 30f, 30f }, new[] { Ring(0).OuterRadius, Ring(1).OuterRadius, Ring(2).OuterRadius });
            Assert.Equal(new[] { 2f, 2f, 2f }, new[] { Ring(0).LifeFix, Ring(1).LifeFix, Ring(2).LifeFix });

            // Text that does not parse changes nothing.
            Box("textBoxSetSizeFixX").Text = "x";
            // Both bad inputs follow the valid ones, so ring 0 still holding 20,20 and 60 shows
            // that the unparsable text was not applied.
            Box("textBoxEmitPerSec").Text = "many";
            Assert.Equal(new PointF(20, 20), Ring(0).SizeFix);
            Assert.Equal(60, Ring(0).EmitPerSec);
        }

        [Fact]
        public void ATexturePathAppliesOnceTheFileExists()
        {
            OpenThreeRings();
            string path = Path.GetTempFileName();
            // GetTempFileName creates an empty file, so path names a real file while path plus
            // ".missing" does not; the first edit must leave TexturePath null.
            Box("textBoxTexturePath").Text = path + ".missing";
            Assert.Null(Ring(0).TexturePath);
            Box("textBoxTexturePath").Text = path;
            Assert.Equal(path, Ring(0).TexturePath);
            File.Delete(path);
        }

        /// <summary>Clicks a colour swatch and answers its colour dialog with OK.</summary>
        private void ChooseColour(string swatch)
        {
            // A Windows Forms timer ticks through the message loop, which the modal dialog's own
            // loop keeps running while the click below is blocked inside it.
            Timer answer = new Timer();
            answer.Tick += delegate
            {
                foreach (Form dialog in Application.OpenForms)
                {
                    // Modal picks out the dialog opened by the click. Setting DialogResult on a
                    // modal form closes it, so the Raise call can return.
                    if (dialog.Modal)
                    {
                        answer.Stop();
                        dialog.DialogResult = DialogResult.OK;
                        return;
                    }
                }
            };
            answer.Start();
            MainFrmTests.Raise(Box(swatch), "OnClick", EventArgs.Empty);
            answer.Dispose();
        }

        [Fact]
        public void ColoursReachASingleRing()
        {
            GSORingParticleEmitter ring = new GSORingParticleEmitter();
            ring.ColorRndStart = Color.Red;
            ring.ColorRndEnd = Color.Yellow;
            particle.AddEmitter(ring);
            Open();
            // The swatch colours are set before clicking, and the asserts expect OK to hand that
            // same colour to the ring, so the dialog is expected to start from the swatch's
            // BackColor.
            Box("textBoxColorRndStart").BackColor = Color.Blue;
            Box("textBoxColorRndEnd").BackColor = Color.Green;
            ChooseColour("textBoxColorRndStart");
            ChooseColour("textBoxColorRndEnd");
            // ToArgb compares only the colour values, since a named Color and one built from ARGB
            // are not equal under Color's own equality.
            Assert.Equal(Color.Blue.ToArgb(), ring.ColorRndStart.ToArgb());
            Assert.Equal(Color.Green.ToArgb(), ring.ColorRndEnd.ToArgb());
        }

        [Fact]
        public void APointEmitterGetsSizeAndLifeButNoColours()
        {
            GSOPointParticleEmitter point = new GSOPointParticleEmitter();
            point.SetSizeFix(5, 6);
            point.LifeFix = 1;
            particle.AddEmitter(point);
            Open();
            Assert.Equal("5", Box("textBoxSetSizeFixX").Text);
            // Both colour swatches are expected to be disabled for a point emitter.
            Assert.False(Box("textBoxColorRndStart").Enabled || Box("textBoxColorRndEnd").Enabled);

            Box("textBoxSetSizeFixX").Text = "7";
            Box("textBoxLifeFix").Text = "4";
            // Only X was edited, so Y keeps the 6 set earlier, giving (7, 6).
            Assert.Equal(new PointF(7, 6), point.SizeFix);
            Assert.Equal(4, point.LifeFix);
        }
    }
}

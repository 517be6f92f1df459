/*
 * Checks the Utlities setting readers twice: against the keys in the test configuration, and
 * against their built-in defaults. The defaults test runs the readers inside a new AppDomain whose
 * configuration file is absent.config.
 */
using System;
using Xunit;

namespace SollaDex.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// Both tests compare against this one fixed order of readers.
        /// </summary>
        private static object[] Settings()
        {
            return new object[]
            {
                Utlities.GetHorizantalPadding(), Utlities.GetVerticalPadding(), Utlities.GetLabelHeight(),
                Utlities.GetFirstSectionWidth(), Utlities.GetSecondSectionWidth(), Utlities.GetStartLeft(),
                Utlities.GetStartTop(), Utlities.GetDefaultIndexWidth(), Utlities.GetIndexTitle(),
                Utlities.GetColorTitle(), Utlities.GetCenterBoxHeight(), Utlities.GetCenterBoxWidth(),
                Utlities.GetBorderWidth()
            };
        }

        /// <summary>
        /// Runs inside the other domain and stores the array with SetData, so the calling domain
        /// can fetch it with GetData. The array holds only ints and strings, which can cross the
        /// domain boundary.
        /// </summary>
        private static void ReadSettings()
        {
            AppDomain.CurrentDomain.SetData("settings", Settings());
        }

        [Fact]
        public void ReadersReturnTheConfiguredValues()
        {
            Assert.Equal(new object[] { 6, 7, 33, 100, 66, 11, 12, 84, "Index", "Colour", 3, 5, 8 }, Settings());
            Assert.Equal("Index", Utlities.TOOLTIP_TITLETEXT);
        }

        [Fact]
        public void ReadersFallBackToTheirDefaultsWithoutTheKeys()
        {
            AppDomainSetup setup = new AppDomainSetup();
            setup.ApplicationBase = AppDomain.CurrentDomain.BaseDirectory;
            setup.ConfigurationFile = "absent.config";
            AppDomain domain = AppDomain.CreateDomain("no settings", null, setup);
            try
            {
                domain.DoCallBack(ReadSettings);
                Assert.Equal(new object[] { 5, 5, 32, 214, 65, 214, 65, 70, "Title Text", "Color Flash", 2, 4, 4 }, (object[])domain.GetData("settings"));
            }
            finally
            {
                // The domain is unloaded even when the assertion fails, so it does not outlive the
                // test.
                AppDomain.Unload(domain);
            }
        }
    }
}

// Stands in for NTwain.DataSource and its capabilities: the one source, an image file whose bed is the image's size at its own DPI.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using NTwain.Data;
using NTwain.Triplets;

namespace NTwain
{
    public class DataSource
    {
        private readonly TwainSession _session;

        internal DataSource(TwainSession session)
        {
            _session = session;
        }

        public string Name
        {
            get { return "Image File Scanner"; }
        }

        public Capabilities Capabilities { get; private set; }

        public DGImage DGImage { get; private set; }

        public ReturnCode Open()
        {
            Capabilities = new Capabilities(TwainSession.ImagePath);
            DGImage = new DGImage();
            _session.CurrentSource = this;
            _session.ChangeState(4);
            return ReturnCode.Success;
        }

        public ReturnCode Close()
        {
            _session.CurrentSource = null;
            _session.ChangeState(3);
            return ReturnCode.Success;
        }

        /// <summary>
        /// Fails when the image file is missing; otherwise the transfer runs after this returns.
        /// </summary>
        public ReturnCode Enable(SourceEnableMode mode, bool modal, IntPtr windowHandle)
        {
            return _session.Transfer();
        }
    }

    public class Capabilities
    {
        internal Capabilities(string imagePath)
        {
            float width = 8.5f;
            float height = 11.69f;
            if (File.Exists(imagePath))
            {
                using (Image image = Image.FromFile(imagePath))
                {
                    width = image.Width / image.HorizontalResolution;
                    height = image.Height / image.VerticalResolution;
                }
            }
            ICapPhysicalWidth = new CapWrapper<TWFix32>(width);
            ICapPhysicalHeight = new CapWrapper<TWFix32>(height);
        }

        public CapWrapper<TWFix32> ICapPhysicalWidth { get; private set; }

        public CapWrapper<TWFix32> ICapPhysicalHeight { get; private set; }

        public CapWrapper<PixelType> ICapPixelType { get; } = new CapWrapper<PixelType>(PixelType.RGB, PixelType.BlackWhite, PixelType.Gray, PixelType.RGB);

        public CapWrapper<TWFix32> ICapXResolution { get; } = new CapWrapper<TWFix32>(300f, 50f, 100f, 120f, 150f, 200f, 300f, 600f);

        public CapWrapper<TWFix32> ICapYResolution { get; } = new CapWrapper<TWFix32>(300f, 50f, 100f, 120f, 150f, 200f, 300f, 600f);

        public CapWrapper<bool> CapUIControllable { get; } = new CapWrapper<bool>(true);

        public ReturnCode Reset(CapabilityId capabilityId)
        {
            return ReturnCode.Success;
        }
    }

    public class CapWrapper<T>
    {
        private T _current;
        private readonly T[] _values;

        internal CapWrapper(T current, params T[] values)
        {
            _current = current;
            _values = values;
        }

        public bool IsSupported
        {
            get { return true; }
        }

        public T GetCurrent()
        {
            return _current;
        }

        public IEnumerable<T> GetValues()
        {
            return _values;
        }

        public ReturnCode SetValue(T value)
        {
            _current = value;
            return ReturnCode.Success;
        }
    }
}

namespace NTwain.Triplets
{
    public class DGImage
    {
        public ImageLayout ImageLayout { get; } = new ImageLayout();
    }

    public class ImageLayout
    {
        private TWImageLayout _layout = new TWImageLayout();

        public ReturnCode Get(out TWImageLayout layout)
        {
            layout = _layout;
            return ReturnCode.Success;
        }

        public ReturnCode Set(TWImageLayout layout)
        {
            _layout = layout;
            return ReturnCode.Success;
        }
    }
}

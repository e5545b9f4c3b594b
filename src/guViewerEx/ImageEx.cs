/*
 * Holds one picture and builds the version to show on screen. FromStream decodes the source, and
 * Refresh copies it onto a white background, applies the rotation, then scales it by the current
 * mode and writes the resulting zoom percentage back. Mode, percent, angle and screen size are
 * state that the properties set without redrawing, so a caller changes them and then calls Refresh
 * to get a new Scaled image. If decoding fails, the error resource is shown at its own size, and
 * Refresh leaves it alone until a good stream is loaded.
 */
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace guViewerEx
{
    internal class ImageEx
    {
        // режим масштабирования
        private ScaleMode mode = ScaleMode.Normal;
        
        // исходное изображение
        private Image source_image = null;

        // изображение с измененным масштабом
        private Image scaled_image = null;

        // угол поворота
        private int angle = 0;

        // размер изображения в процентах
        private int percent = 0;

        // размер изображения
        private int width = 0;

        // размер изображения
        private int height = 0;

        // размер экрана
        private int screen_width = 0;
        
        // размер экрана
        private int screen_height = 0;

        // ошибки при загрузке
        private bool error = false;
        
        # region ScaleImageMethods

        /// <summary>
        /// Масштабирование исходного изображения
        /// </summary>
        /// <param name="source">Исходное изображение</param>
        /// <param name="width">Требуемая ширина изображения</param>
        /// <param name="height">Требуемая высота изображения</param>
        /// <returns></returns>
        private static Image ScaleImage(Image source, int width, int height)
        {
            // Fills white first so transparent parts of the source come out white, then draws the
            // source stretched to exactly width by height with bicubic sampling. The caller gets a
            // new bitmap, and the source is left as it was.
            Image target = new Bitmap(width, height);

            using (Graphics drawing = Graphics.FromImage(target))
            {
                drawing.FillRectangle(Brushes.White, 0, 0, width, height);
                drawing.InterpolationMode = InterpolationMode.HighQualityBicubic;
                drawing.DrawImage(source, 0, 0, width, height);
            }

            return target;
        }

        /// <summary>
        /// Rotates the given image in place. Only multiples of 90 between -270 and 270 do anything,
        /// and any other angle, such as 0 or 45, leaves the image unchanged. A negative angle turns
        /// the other way, so -90 acts like 270.
        /// </summary>
        private void RotateImage(Image source, int angle)
        {
            switch (angle)
            {
                case 90:
                    source.RotateFlip(RotateFlipType.Rotate90FlipNone);
                    break;
                case 180:
                    source.RotateFlip(RotateFlipType.Rotate180FlipNone);
                    break;
                case 270:
                    source.RotateFlip(RotateFlipType.Rotate270FlipNone);
                    break;
                case -90:
                    source.RotateFlip(RotateFlipType.Rotate270FlipNone);
                    break;
                case -180:
                    source.RotateFlip(RotateFlipType.Rotate180FlipNone);
                    break;
                case -270:
                    source.RotateFlip(RotateFlipType.Rotate90FlipNone);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Копирование исходного изображения в рабочее
        /// </summary>
        /// <param name="source">Исходное изображение</param>
        /// <returns></returns>
        private static Image CopyImage(Image source)
        {
            // Makes a same-size copy on a white background. Nearest-neighbour sampling is enough
            // because no resizing happens. Working on the copy keeps the source untouched by the
            // in-place rotation, so it can be drawn again at another angle or scale.
            int width = source.Width;
            int height = source.Height;
            Image target = new Bitmap(width, height);

            using (Graphics drawing = Graphics.FromImage(target))
            {
                drawing.FillRectangle(Brushes.White, 0, 0, width, height);
                drawing.InterpolationMode = InterpolationMode.NearestNeighbor;
                drawing.DrawImage(source, 0, 0, width, height);
            }

            return target;
        }
        # endregion

        # region PublicMethods

        /// <summary>
        /// Открытие изображения из потока и запуск обработки
        /// </summary>
        /// <param name="stream">Поток с данными</param>
        public void FromStream(Stream stream)
        {
            // A null stream clears both images but leaves the width and height fields at their
            // earlier values.
            if (stream != null)
            {
                try
                {
                    source_image = Image.FromStream(stream);
                    error = false;
                    // Refresh fills scaled_image from the new source, so the width and height
                    // stored below already reflect rotation and scaling.
                    Refresh();
                }
                catch
                {
                    // Any decode failure shows the error resource. Setting error makes later
                    // Refresh calls keep this copy instead of rotating or scaling it.
                    source_image = Properties.Resources.error;
                    scaled_image = CopyImage(source_image);
                    error = true;
                }

                width = scaled_image.Width;
                height = scaled_image.Height;
            }
            else
            {
                source_image = null;
                scaled_image = null;
            }
        }

        /// <summary>
        /// Перерасчет параметров масштабирования
        /// </summary>
        public void Refresh()
        {
            // Scaling starts from the source size, replaced by the rotated size when an angle is
            // set. For a 90 degree turn of a 400 x 300 picture, the fit modes work on 300 x 400.
            if (source_image == null) { return; }

            int scaled_width;
            int scaled_height;
            double ratio;

            scaled_width = source_image.Width;
            scaled_height = source_image.Height;

            if (!error)
            {
                if (scaled_image != null) { scaled_image.Dispose(); }
                Image copy = scaled_image = CopyImage(source_image);

                if (angle != 0)
                {
                    RotateImage(scaled_image, angle);
                    scaled_width = scaled_image.Width;
                    scaled_height = scaled_image.Height;
                }

                // In every mode except User, percent is an output that reports the zoom. In User
                // mode it is the input set through UserScale.
                switch (mode)
                {
                    case ScaleMode.Normal:

                        percent = 100;

                        break;

                    case ScaleMode.Width:

                        // Fits the width to the screen and keeps the aspect ratio: a screen width
                        // of 800 and a 1600 x 1200 picture give a ratio of 0.5, an 800 x 600
                        // result and a percent of 50.
                        ratio = (double)screen_width / scaled_width;
                        scaled_image = ScaleImage(scaled_image, screen_width, (int)(scaled_height * ratio));

                        // When the fractional part of ratio is above one half, 0.01 is added
                        // before truncating. A screen width of 1000 over a picture width of 1400
                        // gives 0.714, raised to 0.724, so percent is 72 rather than 71. A ratio
                        // of 1.2 is left unchanged and gives 120.
                        if (ratio > (int)ratio + 0.5)
                        {
                            ratio += 0.01;
                        }
                        percent = (int)(ratio * 100);

                        break;

                    case ScaleMode.Height:

                        // Works like Width mode but fits the height; the width follows from the
                        // same ratio.
                        ratio = (double)screen_height / scaled_height;
                        scaled_image = ScaleImage(scaled_image, (int)(scaled_width * ratio), screen_height);

                        if (ratio > (int)ratio + 0.5)
                        {
                            ratio += 0.01;
                        }
                        percent = (int)(ratio * 100);

                        break;

                    case ScaleMode.Screen:

                        // Compares aspect ratios to find the limiting side. On a 1000 x 800 screen
                        // (1.25), a 2000 x 1000 picture (2.0) is wider, so it is fitted to the
                        // width with ratio 0.5, giving 1000 x 500. A 1000 x 2000 picture (0.5) is
                        // fitted to the height with ratio 0.4, giving 400 x 800.
                        ratio = (double)screen_width / screen_height;

                        if ((double)scaled_width / scaled_height >= ratio)
                        {
                            ratio = (double)screen_width / scaled_width;
                            scaled_image = ScaleImage(scaled_image, screen_width, (int)(scaled_height * ratio));
                        }
                        else
                        {
                            ratio = (double)screen_height / scaled_height;
                            scaled_image = ScaleImage(scaled_image, (int)(scaled_width * ratio), screen_height);
                        }

                        if (ratio > (int)ratio + 0.5)
                        {
                            ratio += 0.01;
                        }
                        percent = (int)(ratio * 100);

                        break;

                    case ScaleMode.User:

                        // percent is the value that was chosen, so no rounding step follows: 150
                        // on a 400 x 300 picture gives 600 x 450.
                        ratio = (double)percent / 100;
                        scaled_image = ScaleImage(scaled_image, (int)(scaled_width * ratio), (int)(scaled_height * ratio));

                        break;

                    default:

                        break;
                }
                if (copy != scaled_image) { copy.Dispose(); }
            }
        }

        /// <summary>
        /// Resets the picture state but keeps mode, percent, angle and screen size for the next
        /// picture.
        /// </summary>
        public void Clear()
        {
            source_image = null;
            scaled_image = null;
            width = 0;
            height = 0;
            error = false;
        }
        # endregion

        #region PublicProperties

        public ScaleMode CurrentScale
        {
            get { return mode; }
            // Setting the mode does not redraw; Refresh must run afterwards.
            set { mode = value; }
        }

        public int UserScale
        {
            get { return percent; }
            // Also switches to User mode, so the next Refresh scales by this percentage.
            set { mode = ScaleMode.User; percent = value; }
        }

        public int ScreenWidth
        {
            get { return screen_width; }
            set { screen_width = value; }
        }

        public int ScreenHeight
        {
            get { return screen_height; }
            set { screen_height = value; }
        }

        public int Angle
        {
            get { return angle; }
            // Brings the angle into the open range from -360 to 360 without changing its sign: 450
            // becomes 90 and -450 becomes -90. RotateImage accepts both signs.
            set { angle = value; while (angle >= 360) { angle -= 360; } while (angle <= -360) { angle += 360; } }
        }

        public Image Source
        {
            get { return source_image; }
        }

        public Image Scaled
        {
            get { return scaled_image; }
        }

        public int Width
        {
            // Reads the shown image directly, unlike the width and height fields that FromStream
            // stores.
            get { return scaled_image.Width; }
        }

        public int Height
        {
            get { return scaled_image.Height; }
        }

        # endregion
    }
}

/*
 * Wraps a System.Drawing image loaded from a JPEG file path or byte buffer, and caches its EXIF
 * property items at construction. The GPS and capture-time properties decode raw values from that
 * cached array by tag id. RotateImage applies the EXIF orientation, resets that tag to 1 and
 * rewrites the width and height tags in the cache. ResizeImage replaces the held image with a
 * scaled bitmap and updates the same cached tags. The SaveAs overloads and ImageToByteArray encode
 * whatever image is held at that moment, and Dispose releases it.
 */
using System;
using System.Linq;
using System.Web;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
namespace TaldaFen.Utility
{
    /// <summary>
    /// JPG工具类:删除EXIF、按EXIF旋转、保存时修改质量
    ///关于Orientation：一般相机是没有变化的，通常是1，当方向混乱时才是2—8，需要翻转或者旋转 
    /// </summary>
    public class JpgUtility : IDisposable
    {
        /// <summary>
        /// The single image every operation acts on; ResizeImage swaps in a new bitmap and disposes
        /// the previous one.
        /// </summary>
        private System.Drawing.Image imgData;
        /// <summary>
        /// 图片的Exif
        /// </summary>
        private PropertyItem[] exif;

        /// <summary>
        /// Hands out the cached array itself, so edits callers make to its items change what the
        /// GPS and time properties read.
        /// </summary>
        public PropertyItem[] Exif
        {
            get  { return exif; }
        }
        /// <summary>
        /// Stays 0 until RotateImage finds an orientation tag.
        /// </summary>
        private byte orientation;

        public byte Orientation
        {
            get { return orientation; }
        }
        /// <summary>
        /// 取出纬度值
        /// </summary>
        public Double GpsLatitude
        {
            get
            {
                // Tag 2 holds three rationals, each an 8-byte pair of UInt32 numerator and
                // denominator: degrees, minutes, seconds. Example: 30/1, 15/1, 3600/100 gives 30 +
                // 15/60 + 36/3600 = 30.26. The hemisphere tag is not read, so the result is never
                // negative.
                byte[] _byteValue = GetValue(2);
                if (_byteValue != null)
                {
                    Double _latit = (double)System.BitConverter.ToUInt32(_byteValue, 0) / System.BitConverter.ToUInt32(_byteValue, 4);
                    _latit += (double)System.BitConverter.ToUInt32(_byteValue, 8) / System.BitConverter.ToUInt32(_byteValue, 12) / 60;
                    _latit += (double)System.BitConverter.ToUInt32(_byteValue, 16) / System.BitConverter.ToUInt32(_byteValue, 20) / 3600;
                    return _latit;
                }
                // A missing tag yields 0.0, which cannot be told apart from a real zero latitude.
                return 0.0;
            }
        }
        /// <summary>
        /// 取出经度值
        /// </summary>
        public Double GpsLongitude
        {
            get
            {
                // Tag 4 uses the same three-rational layout as latitude; the east/west reference
                // is not read.
                byte[] _byteValue = GetValue(4);
                if (_byteValue != null)
                {
                    Double _longit = (double)System.BitConverter.ToUInt32(_byteValue, 0) / System.BitConverter.ToUInt32(_byteValue, 4);
                    _longit += (double)System.BitConverter.ToUInt32(_byteValue, 8) / System.BitConverter.ToUInt32(_byteValue, 12) / 60;
                    _longit += (double)System.BitConverter.ToUInt32(_byteValue, 16) / System.BitConverter.ToUInt32(_byteValue, 20) / 3600;
                    return _longit;
                }
                return 0.0;
            }
        }
        /// <summary>
        /// 取出海拔
        /// </summary>
        public int GpsAltitude
        {
            get
            {
                // Tag 6 is one rational, and the int cast truncates it. Example: 12345/10 = 1234.5
                // becomes 1234. The below-sea-level reference is not read.
                byte[] _byteValue = GetValue(6);
                if (_byteValue != null)
                {
                    int _val = (int)((double)System.BitConverter.ToUInt32(_byteValue, 0) / System.BitConverter.ToUInt32(_byteValue, 4));
                    return _val;
                }
                return 0;
            }
        }
        /// <summary>
        /// 取出拍摄时间
        /// </summary>
        public DateTime PhotoTime
        {
            get
            {
                // Tag 36867 holds text such as "2019:05:01 12:30:45". Splitting on space, colon
                // and slash yields year, month, day, hour, minute and second in that order. A
                // malformed value makes int.Parse or the DateTime constructor throw.
                byte[] _byteValue = GetValue(36867);
                if (_byteValue != null)
                {
                    string _strVal = System.Text.Encoding.UTF8.GetString(_byteValue, 0, _byteValue.Length);
                    string[] _arrval = _strVal.Split(new char[] { ' ', ':', '/' });
                    return new DateTime(int.Parse(_arrval[0]), int.Parse(_arrval[1]), int.Parse(_arrval[2]), int.Parse(_arrval[3]), int.Parse(_arrval[4]), int.Parse(_arrval[5]));
                }
                return DateTime.MinValue;
            }
        }
        /// <summary>
        /// Linear scan that returns the first item with a matching id, or null when the tag is
        /// absent.
        /// </summary>
        private byte[] GetValue(int Id)
        {
            foreach (PropertyItem item in exif)
            {
                if (Id == item.Id)
                {
                    return item.Value;
                }
            }
            return null;
        }
        /// <summary>
        /// 改图片文件路径
        /// </summary>
        private string imgPath = string.Empty;
        /// <summary>
        /// 通过文件路径初始化类的实例
        /// </summary>
        /// <param name="path"></param>
        public JpgUtility(string path)
        {
            // A missing file is reported as FileLoadException before any decoding is attempted.
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                throw new FileLoadException(path + "加载失败，请检查文件的路径！");
            }
            imgPath = path;
            // Image.FromFile keeps the file locked until the image is disposed.
            imgData = System.Drawing.Image.FromFile(imgPath);
            exif = imgData.PropertyItems;
        }

        /// <summary>
        /// 通过流初始化类的实例
        /// </summary>
        /// <param name="buffer"></param>
        public JpgUtility(byte[] buffer)
        {
            // A null buffer or one shorter than two bytes is rejected first. The two-byte check
            // then requires the JPEG start-of-image marker FF D8.
            if (buffer == null || buffer.Length < 2) throw new ArgumentNullException("输入数据参数错误");
            if (buffer[0] != 0xFF || buffer[1] != 0xD8) throw new ArgumentException("不是JPG图像格式", "buffer");

            // The stream is left open because a GDI+ image created from a stream needs that stream
            // for its whole lifetime.
            MemoryStream input = new MemoryStream(buffer);
            imgData = System.Drawing.Image.FromStream(input);
            exif = imgData.PropertyItems;
        }

        /// <summary>
        /// 按EXIF中的头信息调整方向，同时将原先的头置为默认参数，并返回原先图像的方向
        /// </summary>
        public byte RotateImage()
        {
            //EXIF中Orientation的标记为0x0112
            foreach (PropertyItem item in exif)
            {
                // 0x0112 is the orientation tag; only the first byte of its value is read.
                if (item.Id == 0x0112)
                {
                    // If no tag exists, orientation keeps its earlier value (0 on a first call),
                    // and the switch below does nothing. A second call finds the tag already set
                    // to 1, so it returns 1 and does not rotate again.
                    orientation = item.Value[0];
                    //判断是否需要调整方向
                    if (orientation != 1)
                    {
                        item.Value[0] = 1; //图片正方向
                        // Writes the reset tag back into the image so a later save records
                        // orientation 1.
                        imgData.SetPropertyItem(item);
                    }
                    break;
                }
            }

            //根据参数调整图片方向，高、宽等需要交换
            switch (orientation)
            {
                // Values 2 to 4 only mirror or turn the image by 180°, while 5 to 8 swap width and
                // height. Example: with 6, a 4000×3000 image becomes 3000×4000.
                case 2:
                    imgData.RotateFlip(RotateFlipType.RotateNoneFlipX);
                    break;
                case 3:
                    imgData.RotateFlip(RotateFlipType.Rotate180FlipNone);
                    break;
                case 4:
                    imgData.RotateFlip(RotateFlipType.Rotate180FlipX);
                    break;
                case 5:
                    imgData.RotateFlip(RotateFlipType.Rotate90FlipX);
                    break;
                case 6:
                    imgData.RotateFlip(RotateFlipType.Rotate90FlipNone);
                    break;
                case 7:
                    imgData.RotateFlip(RotateFlipType.Rotate270FlipX);
                    break;
                case 8:
                    imgData.RotateFlip(RotateFlipType.Rotate270FlipNone);
                    break;
                default:
                    break;
            }

            //调整EXIF头中的图片大小信息
            if (orientation != 1)
            {
                // 0xA002 and 0xA003 are the pixel width and height tags; GetBytes(int) stores them
                // as 4 bytes. Only the cached items change here.
                foreach (PropertyItem item in exif)
                {
                    if (item.Id == 0xA002)
                    {
                        item.Value = System.BitConverter.GetBytes(imgData.Width);
                    }
                    else if (item.Id == 0xA003)
                    {
                        item.Value = System.BitConverter.GetBytes(imgData.Height);
                    }
                }
            }

            // Returns the orientation found before the reset, or 0 when the image has no
            // orientation tag.
            return orientation;
        }

        /// <summary>
        /// 调整图像大小
        /// </summary>
        /// <param name="expectDestWidth">目标宽</param>
        /// <param name="expectDestHeight">目标高</param>
        /// <param name="padding">是否对周围进行填充，若为true,目的图像的实际大小为expectDestWidth×expectDestHeight</param>
        public void ResizeImage(int expectDestWidth, int expectDestHeight, bool padding)
        {
            //计算长宽
            int destWidth = 0;
            int destHeight = 0;
            // Comparing aspect ratios picks the side that limits the fit. Example: a 4000×3000
            // source (1.333) into 800×800 (1.0) is wider, so the result is 800 × round(800/1.333)
            // = 800×600.
            Double widthHeightRate = (Double)imgData.Width / (Double)imgData.Height;
            Double destWHRate = (Double)expectDestWidth / (Double)expectDestHeight;
            if (widthHeightRate > destWHRate)
            {
                destWidth = expectDestWidth;
                // Math.Round's default rounds midpoints to the even neighbour, for both width and
                // height.
                destHeight = System.Convert.ToInt32(Math.Round(expectDestWidth / widthHeightRate, 0));
            }
            else
            {
                destHeight = expectDestHeight;
                destWidth = System.Convert.ToInt32(Math.Round(expectDestHeight * widthHeightRate));
            }

            //新建一个bmp图片
            Image bitmap = null;
            if (padding == false)
            {
                bitmap = new Bitmap(destWidth, destHeight);
            }
            else
            {
                // With padding, the canvas has the requested size and the image is centred inside
                // it. In the 800×600 example it is drawn at y = (800−600)/2 = 100. The area
                // outside the image is not filled here.
                bitmap = new Bitmap(expectDestWidth, expectDestHeight);
            }

            //新建一个画板
            Graphics g = Graphics.FromImage(bitmap);
            //设置高质量插值法
            g.CompositingQuality = CompositingQuality.HighQuality;
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            g.SmoothingMode = SmoothingMode.HighQuality;

            //置中绘图
            g.DrawImage(imgData, new Rectangle((bitmap.Width - destWidth) / 2, (bitmap.Height - destHeight) / 2, destWidth, destHeight), new Rectangle(0, 0, imgData.Width, imgData.Height), GraphicsUnit.Pixel);
            //修改EXIF头参数
            foreach (PropertyItem item in exif)
            {
                // The cached tags receive the drawn size, not the padded canvas size.
                if (item.Id == 0xA002)
                {
                    item.Value = System.BitConverter.GetBytes(destWidth);
                }
                else if (item.Id == 0xA003)
                {
                    item.Value = System.BitConverter.GetBytes(destHeight);
                }
            }
            // The graphics object must be released before the source is disposed and replaced.
            g.Dispose();

            //保存图像引用
            imgData.Dispose();
            // Disposing the old image also releases the file lock held by path-loaded instances.
            imgData = bitmap;
        }

        /// <summary>
        /// 另存图片，并设置jpg的质量(1-100)
        /// </summary>
        /// <param name="dest"></param>
        /// <param name="quality"></param>
        public void SaveAs(string dest, long quality)
        {
            // An out-of-range quality is replaced with 85 rather than rejected. Example: 0 becomes
            // 85, while 100 is kept.
            if (quality > 100 || quality < 1)
            { quality = 85; }

            EncoderParameters ep = new EncoderParameters();
            ep.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, quality);

            //获取目标格式
            string extension = new FileInfo(dest).Extension;
            // FileInfo.Extension includes the leading dot, for example ".jpg". The quality
            // parameter is passed to whichever encoder matches.
            ImageCodecInfo ici = GetImageCodecInfoByExtension(extension);

            if (ici != null)
            {
                //编码
                imgData.Save(dest, ici, ep);
            }
            else
            {
                // When no encoder matches, nothing is written.
                throw new Exception("无法识别的文件类型：\"" + extension + "\"!");
            }
        }
        /// <summary>
        /// 另存文件
        /// </summary>
        /// <param name="dest"></param>
        public void SaveAs(string dest)
        {
            // Always encodes as JPEG with default quality, whatever extension dest has.
            // FileMode.Create overwrites any existing file.
            MemoryStream stream = new MemoryStream();
            imgData.Save(stream, ImageFormat.Jpeg);
            // 读入MemoryStream对象   
            byte[] data = new byte[stream.Length];

            stream.Position = 0;
            // The whole encoded image is copied out of the stream in a single Read call.
            stream.Read(data, 0, (int)stream.Length);
            stream.Close();

            // 创建文件对象   
            BinaryWriter bw = new BinaryWriter(File.Open(dest, FileMode.Create));
            // 把byte[]写入文件   
            bw.Write(data);
            // 关闭文件流   
            bw.Close();
        }

        /// <summary>
        /// 删除图片中的所有EXIF头信息
        /// </summary>
        public void RemoveExif()
        {
            // The id list is taken before the loop so removals don't disturb the iteration. The
            // cached exif array is left as it was.
            int[] propID = imgData.PropertyIdList;
            foreach (int id in propID)
            {
                imgData.RemovePropertyItem(id);
            }
        }

        /// <summary>
        /// 返回字节数组
        /// </summary>
        /// <returns></returns>
        public byte[] ImageToByteArray()
        {
            // Uses the same default JPEG encoding as the one-argument SaveAs, but returns the
            // bytes instead of writing a file.
            MemoryStream stream = new MemoryStream();
            imgData.Save(stream, ImageFormat.Jpeg);
           
            stream.Position = 0;
            byte[] data = new byte[stream.Length];
            
            stream.Read(data, 0, (int)stream.Length);
            return data;
        }

        /// <summary>
        /// 释放图像，文件路径加载的图片文件随之解锁
        /// </summary>
        public void Dispose()
        {
            imgData.Dispose();
        }

        /// <summary>
        /// 根据文件扩展名返回编码信息
        /// </summary>
        /// <param name="extension"></param>
        /// <returns></returns>
        private ImageCodecInfo GetImageCodecInfoByExtension(string extension)
        {
            // The first encoder whose extension list contains the given text, compared
            // case-insensitively, wins. An empty extension matches the first encoder listed.
            ImageCodecInfo[] icis = ImageCodecInfo.GetImageEncoders();
            foreach (ImageCodecInfo ici in icis)
            {
                if (ici.FilenameExtension.ToLower().Contains(extension.ToLower()))
                {
                    return ici;
                }
            }
            return null;
        }
    }
}

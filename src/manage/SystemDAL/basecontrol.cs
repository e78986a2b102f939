/*
 * Provides shared page helpers: it shortens text with an ellipsis, saves an uploaded image once
 * its extension and content pass checks, and makes a fixed 122×96 copy beside it whose name has an
 * "s_" prefix. UploadDoubleImage calls UploadSinImage and then MakeThumbnail. If the thumbnail
 * step fails, it removes both files through DelDoubleFile, so an original and its "s_" copy are
 * created and deleted as a pair. Upload and delete failures come back as false, with a message in
 * the ref str_Err that has its single quotes removed. sendmail only returns false.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Net.Mail;
using System.Web.UI.HtmlControls;

namespace manage.SystemDAL
{
    /// <summary>
    /// 公用操作：标题截取、图片上传、缩略图、文件删除、发送邮件。
    /// </summary>
    public class basecontrol
    {
        /// <summary>
        /// 截取标题
        /// </summary>
        /// <param name="str">标题</param>
        /// <param name="len">保留的长度</param>
        public string ChgName(string str, int len)
        {
            // For example, ChgName("abcdef", 4) gives "abcd...", so the result can be up to len +
            // 3 characters long. A null str throws.
            if (str.Length > len)
            {
                return str.Substring(0, len) + "...";
            }
            return str;
        }

        /// <summary>
        /// 上传单张图片，以新文件名（原扩展名）保存在指定目录
        /// </summary>
        /// <param name="file">上传控件</param>
        /// <param name="savepath">保存目录</param>
        /// <param name="newname">新文件名（不含扩展名）</param>
        /// <param name="filename">返回保存后的文件名</param>
        /// <param name="str_Err">返回错误信息</param>
        public bool UploadSinImage(HtmlInputFile file, string savepath, string newname, ref string filename, ref string str_Err)
        {
            if (file.PostedFile == null || file.PostedFile.ContentLength == 0)
            {
                str_Err = "请选择要上传的图片！";
                return false;
            }
            // The extension is lowercased so that ".JPG" passes the check. A file with no
            // extension fails it.
            string ext = Path.GetExtension(file.PostedFile.FileName).ToLower();
            if (ext != ".jpg" && ext != ".jpeg" && ext != ".gif" && ext != ".png" && ext != ".bmp")
            {
                str_Err = "上传的文件不是图片！";
                return false;
            }
            // Image.FromStream throws when the content does not decode as an image, so a renamed
            // non-image ends in the catch with the same "not an image" message.
            try
            {
                //检查文件内容确为图片
                using (Image img = Image.FromStream(file.PostedFile.InputStream))
                {
                }
                Directory.CreateDirectory(savepath);
                // The new base name keeps the uploaded extension, so newname "p1" with "a.PNG"
                // becomes "p1.png". SaveAs replaces any file that already has that name.
                filename = newname + ext;
                file.PostedFile.SaveAs(Path.Combine(savepath, filename));
                return true;
            }
            catch (Exception ex)
            {
                str_Err = "上传的文件不是图片！" + ex.Message.Replace("'", "");
                return false;
            }
        }

        /// <summary>
        /// 上传图片并生成缩略图（缩略图文件名前加 s_）
        /// </summary>
        /// <param name="path">返回原图的完整路径</param>
        /// <param name="compath">返回缩略图的完整路径</param>
        /// <param name="filename">返回保存后的文件名</param>
        public bool UploadDoubleImage(HtmlInputFile file, string savepath, string newname, ref string path, ref string compath, ref string filename, ref string str_Err)
        {
            if (!UploadSinImage(file, savepath, newname, ref filename, ref str_Err))
            {
                return false;
            }
            path = Path.Combine(savepath, filename);
            compath = Path.Combine(savepath, "s_" + filename);
            try
            {
                // The mode argument does not change the result here; the thumbnail is always drawn
                // at 122×96.
                MakeThumbnail(path, compath, 122, 96, "HW");
                return true;
            }
            catch (Exception ex)
            {
                // Any error that DelDoubleFile reports is overwritten on the next line, so the
                // caller sees why the thumbnail failed.
                DelDoubleFile(savepath, filename, ref str_Err);
                str_Err = ex.Message.Replace("'", "");
                return false;
            }
        }

        /// <summary>
        /// 生成缩略图
        /// </summary>
        /// <param name="originalImagePath">原图路径</param>
        /// <param name="thumbnailPath">缩略图路径</param>
        /// <param name="width">宽</param>
        /// <param name="height">高</param>
        /// <param name="mode">HW：指定高宽缩放</param>
        public void MakeThumbnail(string originalImagePath, string thumbnailPath, int width, int height, string mode)
        {
            // Image.FromFile keeps the source file locked until it is disposed. The using blocks
            // release it so that DelDoubleFile can delete it afterwards.
            using (Image original = Image.FromFile(originalImagePath))
            using (Bitmap bitmap = new Bitmap(width, height))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                // The whole source is stretched to exactly width×height, ignoring its aspect
                // ratio; for example, 800×600 becomes 122×96.
                g.DrawImage(original, new Rectangle(0, 0, width, height), new Rectangle(0, 0, original.Width, original.Height), GraphicsUnit.Pixel);
                // The thumbnail is saved in the same encoding format as the original.
                bitmap.Save(thumbnailPath, original.RawFormat);
            }
        }

        /// <summary>
        /// 删除单个文件
        /// </summary>
        public bool DelSinFile(string savepath, string filename, ref string str_Err)
        {
            try
            {
                string file = Path.Combine(savepath, filename);
                // An empty name or a missing file counts as success; only an exception raised
                // while deleting returns false.
                if (filename != "" && File.Exists(file))
                {
                    File.Delete(file);
                }
                return true;
            }
            catch (Exception ex)
            {
                str_Err = ex.Message.Replace("'", "");
                return false;
            }
        }

        /// <summary>
        /// 删除图片及其缩略图
        /// </summary>
        public bool DelDoubleFile(string savepath, string filename, ref string str_Err)
        {
            // Because && short-circuits, the "s_" thumbnail is not deleted if deleting the
            // original fails.
            return DelSinFile(savepath, filename, ref str_Err) && DelSinFile(savepath, "s_" + filename, ref str_Err);
        }

        /// <summary>
        /// 发送邮件
        /// </summary>
        /// <param name="to">收件人</param>
        /// <param name="subject">主题</param>
        /// <param name="body">内容（HTML）</param>
        /// <param name="from">发件人</param>
        /// <param name="username">SMTP 用户名</param>
        /// <param name="password">SMTP 密码</param>
        /// <param name="smtpserver">SMTP 服务器</param>
        public bool sendmail(string to, string subject, string body, string from, string username, string password, string smtpserver)
        {
            // Any failure, whether in building the message, connecting or authenticating, returns
            // false with no detail.
            try
            {
                MailMessage mail = new MailMessage(from, to, subject, body);
                mail.IsBodyHtml = true;
                SmtpClient client = new SmtpClient(smtpserver);
                client.Credentials = new System.Net.NetworkCredential(username, password);
                client.Send(mail);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}

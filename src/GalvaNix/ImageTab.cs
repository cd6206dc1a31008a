/*
 * Keeps one loaded picture in two forms: the plain image and an annotated copy made from it, which
 * stay the same size and orientation. Loading goes through a file dialog and WPF decoding. The
 * decoded frame is re-encoded as BMP into memory and read back as a GDI+ Bitmap. The display
 * methods draw whichever form setMode selects into an AJTPictureBox, either fitted, at 1:1 or
 * zoomed. saveImage writes the annotated form. loadImage or setImage has to run first, because
 * every display method does nothing while loadedImage is null.
 */
using System;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using System.Windows.Media.Imaging;
using System.Drawing.Imaging;
using System.Drawing;
using System.IO;

namespace GalvaNix
{
    public class ImageTab
    {
        /// <summary>
        /// The plain picture; cropping, sizing and getImagePart always read this one.
        /// </summary>
        public Image loadedImage=null;
        /// <summary>
        /// The copy that annotations are drawn on; it is replaced whenever a new plain image is
        /// loaded or set.
        /// </summary>
        public Image loadedImageCommented = null;
        public string imagePath;
        /// <summary>
        /// Both dialogs are reused across calls, so each one keeps the file name and folder the
        /// user last picked.
        /// </summary>
        private OpenFileDialog openFileDialog = new OpenFileDialog();
        private SaveFileDialog saveFileDialog = new SaveFileDialog();
        /// <summary>
        /// Chooses which of the two images the display methods render; true means the plain one.
        /// </summary>
        private Boolean showNormal = true;

        public String getImagePath(){
            return imagePath;
        }

        /// <summary>
        /// The plain image stores the caller's object itself, while the annotated one is a fresh
        /// copy. A null source is ignored and leaves both previous images in place.
        /// </summary>
        public void setImage(Image source) {
            if (source != null)
            {
                loadedImage = source;
                loadedImageCommented = Helper.HelperClass.CopyBitmap(loadedImage);
            }
        }

        /// <summary>
        /// Passing true switches the display methods to the annotated copy, and false switches back
        /// to the plain image.
        /// </summary>
        public void setMode(Boolean mode) {
            if (mode == false)
                showNormal = true;
            else
                showNormal = false;
        }

        /// <summary>
        /// Nothing happens while no plain image is loaded. Otherwise the old annotated copy is
        /// disposed before it is replaced by a copy of img, so img stays owned by the caller.
        /// </summary>
        public void initImageRefCommented (Image img){
            if (loadedImage != null) {
                if (loadedImageCommented != null)
                    loadedImageCommented.Dispose();
                loadedImageCommented = Helper.HelperClass.CopyBitmap(img);     
            }
        }

        public Boolean ExistImageRef() {
            if (loadedImage != null)
                return true;
            else
                return false;
        }

        public Boolean ExistImageRefCommented() {
            if (loadedImageCommented != null)
                return true;
            else
                return false;
        }

        public Image getImage(){
            if(loadedImage!=null)
                return loadedImage;
            else
                return null;
        }

        public Image getImageCommented() {
            if (loadedImageCommented != null)
                return loadedImageCommented;
            else
                return null;
        }

        /// <summary>
        /// Returns 0×0 when nothing is loaded, so callers can size against it without a null check.
        /// </summary>
        public Size getImageSize(){
            if(loadedImage!=null)
                return new Size(loadedImage.Width,loadedImage.Height);
            else
                return new Size(0,0);
        }

        /// <summary>
        /// Loads a picture chosen in the dialog into loadedImage and its annotated copy, then puts
        /// a display version into image. It returns the file's full path, or an empty string when
        /// the dialog is cancelled or the extension is unsupported.
        /// </summary>
        public String loadImage(ref Image image ,String photo, Boolean fit, Boolean useRaw, String lastPath){
            string path="";
            FileInfo fileNamePath;
            try
            {
                if (photo == "" || !File.Exists(photo))
                    
                {
                    if(lastPath!="")
                        openFileDialog.InitialDirectory = lastPath;
                    // The first filter entry, .cr2, is the one preselected by FilterIndex 1.
                    openFileDialog.Filter = "Raw (*.cr2)|*.cr2|TIFF (*.tif)|*.tif|JPG (*.jpg)|*.jpg|PNG (*.png)|*.PNG";
                    openFileDialog.FilterIndex = 1;
                    openFileDialog.RestoreDirectory = false;
                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        photo = openFileDialog.FileName;
                        imagePath = openFileDialog.FileName;
                        fileNamePath = new FileInfo(openFileDialog.FileName);
                        //Decoder
                        
                        var Decoder = BitmapDecoder.Create(new Uri(photo), BitmapCreateOptions.DelayCreation, BitmapCacheOption.None);
                        // WPF decodes the file, and saving the frame as BMP into this stream turns
                        // it into something System.Drawing can open.
                        using (MemoryStream memoryStream = new MemoryStream())
                        {
                            var encoder = new BmpBitmapEncoder();
                            // The extension test is exact: ".cr2" and ".CR2" match, but ".Cr2"
                            // falls through to the unsupported branch and returns an empty string.
                            if (fileNamePath.Extension == ".CR2" || fileNamePath.Extension == ".cr2")
                            {
                                // For raw files useRaw picks the full decoded frame; otherwise the
                                // embedded preview is taken, which decides the size of everything
                                // loaded afterwards.
                                if (useRaw)
                                    encoder.Frames.Add(BitmapFrame.Create(Decoder.Frames[0]));  //Raw image
                                else
                                    encoder.Frames.Add(BitmapFrame.Create(Decoder.Preview));    //thumbnail
                            }
                            else if (fileNamePath.Extension == ".JPG" || fileNamePath.Extension == ".jpg")
                            {
                                encoder.Frames.Add(BitmapFrame.Create(Decoder.Frames[0]));
                            }
                            else if (fileNamePath.Extension == ".TIF" || fileNamePath.Extension == ".tif")
                            {
                                encoder.Frames.Add(BitmapFrame.Create(Decoder.Frames[0]));
                            }
                            else if (fileNamePath.Extension == ".PNG" || fileNamePath.Extension == ".png")
                            {
                                encoder.Frames.Add(BitmapFrame.Create(Decoder.Frames[0]));
                            }
                            else {
                                Decoder = null;
                                encoder = null;
                                GC.Collect();
                                Cursor.Current = Cursors.Arrow;
                                return "";
                            }
                            encoder.Save(memoryStream);
                            Bitmap bitmap;
                            // A GDI+ Bitmap built from a stream needs that stream for its whole
                            // life. Copying it into a new Bitmap lets the using blocks dispose
                            // both the stream and the temporary.
                            using (Bitmap streamBitmap = new Bitmap(memoryStream))
                                bitmap = new Bitmap(streamBitmap);
                            bitmap.SetResolution(96,96);
                            loadedImage = bitmap;
                            
                            if ((int)loadedImage.HorizontalResolution != 96)
                            {
                                MessageBox.Show("Warning. Image has wrong dpi value: " + loadedImage.HorizontalResolution + ". Need 96 dpi to show correctly");
                                return "";
                            }
                            if (loadedImage.Width < loadedImage.Height)
                            {
                                MessageBox.Show("Image orientation is vertical. Will rotate clockwise");
                                // Rotation happens before the annotated copy is made, so both
                                // forms share the landscape orientation; for example, 3000×4000
                                // becomes 4000×3000.
                                loadedImage.RotateFlip(RotateFlipType.Rotate90FlipNone);
                            }
                            loadedImageCommented = Helper.HelperClass.CopyBitmap(loadedImage);
                            // With fit, the incoming image only supplies the target width and
                            // height, so it must not be null. Without fit it is simply replaced by
                            // a full-size copy.
                            if(fit)
                                image = Helper.HelperClass.ResizeBitmap(loadedImage,image.Width,image.Height);
                            else
                                image = Helper.HelperClass.CopyBitmap(loadedImage);
                            Decoder = null;
                            encoder = null;
                            GC.Collect();
                            Cursor.Current = Cursors.Arrow;
                            return fileNamePath.FullName;
                        }
                    }
                    else
                        return "";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return "";
        }

        /// <summary>
        /// Decodes the same way as the other overload but returns the bitmap instead of storing it.
        /// Only imagePath changes here; loadedImage and the annotated copy are untouched. It
        /// returns null on cancel or an unsupported extension.
        /// </summary>
        public Image loadImage(String photo, Boolean useRaw) {
            Image newBitmap = null;
            FileInfo fileNamePath;
            try {
                if (photo == "" || !File.Exists(photo)) {

                    // This overload takes no starting folder, so the dialog opens wherever its
                    // last use left it.
                    openFileDialog.Filter = "Raw (*.cr2)|*.cr2|TIFF (*.tif)|*.tif|JPG (*.jpg)|*.jpg|PNG (*.png)|*.PNG";
                    openFileDialog.FilterIndex = 1;
                    openFileDialog.RestoreDirectory = false;
                    if (openFileDialog.ShowDialog() == DialogResult.OK) {
                        photo = openFileDialog.FileName;
                        imagePath = openFileDialog.FileName;
                        fileNamePath = new FileInfo(openFileDialog.FileName);
                        //Decoder

                       var Decoder = BitmapDecoder.Create(new Uri(photo), BitmapCreateOptions.DelayCreation, BitmapCacheOption.None);
                            using (MemoryStream memoryStream = new MemoryStream()) {
                                var encoder = new BmpBitmapEncoder();
                                if (fileNamePath.Extension == ".CR2" || fileNamePath.Extension == ".cr2") {
                                    if (useRaw)
                                        encoder.Frames.Add(BitmapFrame.Create(Decoder.Frames[0]));  //Raw image
                                    else
                                        encoder.Frames.Add(BitmapFrame.Create(Decoder.Preview));    //thumbnail
                                }
                                else if (fileNamePath.Extension == ".JPG" || fileNamePath.Extension == ".jpg") {
                                    encoder.Frames.Add(BitmapFrame.Create(Decoder.Frames[0]));
                                }
                                else if (fileNamePath.Extension == ".TIF" || fileNamePath.Extension == ".tif") {
                                    encoder.Frames.Add(BitmapFrame.Create(Decoder.Frames[0]));
                                }
                                else if (fileNamePath.Extension == ".PNG" || fileNamePath.Extension == ".png") {
                                    encoder.Frames.Add(BitmapFrame.Create(Decoder.Frames[0]));
                                }
                                else {
                                    Decoder = null;
                                    encoder = null;
                                    GC.Collect();
                                    return null;
                                }
                                encoder.Save(memoryStream);
                                using (Bitmap streamBitmap = new Bitmap(memoryStream))
                                    newBitmap = new Bitmap(streamBitmap);
                                Decoder = null;
                                encoder = null;
                                GC.Collect();
                            }
                        
                    }
                    else
                        return null;
                }
            }
            catch (Exception ex) {
                throw ex;
            }
            // The vertical check runs outside the try, after decoding, and is skipped when the
            // result is null.
            if (newBitmap != null && newBitmap.Width < newBitmap.Height)
            {
                MessageBox.Show("Image orientation is vertical. Will rotate clockwise");
                newBitmap.RotateFlip(RotateFlipType.Rotate90FlipNone);   
            }
            return newBitmap;
        }

        /// <summary>
        /// Scales the whole selected image to the box's current size, so it has to be called again
        /// after the box is resized.
        /// </summary>
        public void fitImage(AJTPictureBox pictureBox){

            if (loadedImage != null)
            {
                if (showNormal == true)
                    pictureBox.SetPicture(Helper.HelperClass.ResizeBitmap(loadedImage, pictureBox.Width, pictureBox.Height));
                else
                    pictureBox.SetPicture(Helper.HelperClass.ResizeBitmap(loadedImageCommented, pictureBox.Width, pictureBox.Height));
            }
        }

        /// <summary>
        /// Shows an unscaled window of the box's size whose top-left corner is at posX, posY in
        /// image pixels.
        /// </summary>
        public void originalImage(AJTPictureBox pictureBox, int posX, int posY) {

            if (loadedImage != null)
            {
                if (showNormal == true)
                    pictureBox.SetPicture(Helper.HelperClass.CopyBitmap(loadedImage,new Rectangle(posX, posY, pictureBox.Width, pictureBox.Height)));
                else
                    pictureBox.SetPicture(Helper.HelperClass.CopyBitmap(loadedImageCommented, new Rectangle(posX, posY, pictureBox.Width, pictureBox.Height)));
            }
        }

        /// <summary>
        /// Shows the part of the image around posX, posY enlarged by zoomfactor and scaled to fill
        /// the box. Any exception is swallowed, so the box keeps its previous picture.
        /// </summary>
        public void zoomImage(AJTPictureBox pictureBox, int posX, int posY, double zoomfactor) {
            try {
                if (loadedImage != null)
                {
                    int oriW = loadedImage.Width;
                    int oriH = loadedImage.Height;

                    // Window size in image pixels. For example, a 6000×4000 image at zoom 4 gives
                    // a 1500×1000 window.
                    int newW = (int)(oriW / zoomfactor);
                    int newH = (int)(oriH / zoomfactor);

                    // Clamps the window at the left and top edges. The right and bottom checks
                    // keep the whole window inside the image.
                    int recPosX = posX - newW / 2 < 0 ? 0 : posX - newW / 2;
                    // Continuing the example, posX 5800 first gives 5800 - 750 = 5050. Since 5050
                    // + 1500 exceeds 6000, the window is moved back to start at 4500.
                    recPosX = recPosX + newW > oriW ? oriW - newW : recPosX;

                    int recPosY = posY - newH / 2 < 0 ? 0 : posY - newH / 2;
                    recPosY = recPosY + newH > oriH ? oriH - newH : recPosY;
                    Image newImage;
                    if (showNormal == true)
                        newImage = Helper.HelperClass.CopyBitmap(loadedImage, new Rectangle(recPosX, recPosY, newW, newH));
                    else
                        newImage = Helper.HelperClass.CopyBitmap(loadedImageCommented, new Rectangle(recPosX, recPosY, newW, newH));
                    // Only the resized result is handed to the box, so the intermediate crop can
                    // be disposed right after.
                    pictureBox.SetPicture(Helper.HelperClass.ResizeBitmap(newImage, pictureBox.Width, pictureBox.Height));
                    newImage.Dispose();
                }
            }
            catch (Exception) { }  
        }

        /// <summary>
        /// Writes the annotated copy, not the plain image. An existing path is overwritten without
        /// asking. A name with any other extension writes nothing and throws. Returns null when
        /// the dialog is cancelled.
        /// </summary>
        public String saveImage(string photo, String lastPath) {
            try {
                String fileName;
                // An empty path opens the dialog in lastPath, or on the Desktop when that is
                // empty; any other path is written directly.
                if (photo == "") {
                    if (lastPath != "")
                        saveFileDialog.InitialDirectory = lastPath;
                    else
                        saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                    saveFileDialog.Filter = "TIFF (*.tif)|*.tif|JPG (*.jpg)|*.jpg|PNG (*.png)|*.PNG";
                    // FilterIndex 1 preselects TIFF.
                    saveFileDialog.FilterIndex = 1;
                    saveFileDialog.RestoreDirectory = false;
                    if (saveFileDialog.ShowDialog() != DialogResult.OK)
                        return null;
                    fileName = saveFileDialog.FileName;
                }
                else
                    fileName = photo;
                FileInfo fileNamePath = new FileInfo(fileName);
                if (fileNamePath.Extension == ".JPG" || fileNamePath.Extension == ".jpg")
                    loadedImageCommented.Save(fileName, ImageFormat.Jpeg);
                else if (fileNamePath.Extension == ".PNG" || fileNamePath.Extension == ".png")
                    loadedImageCommented.Save(fileName, ImageFormat.Png);
                else if (fileNamePath.Extension == ".TIF" || fileNamePath.Extension == ".tif")
                    loadedImageCommented.Save(fileName, ImageFormat.Tiff);
                else
                    throw new NotSupportedException(fileName + " is not saved: the picture is saved as .tif, .jpg or .png.");
                return fileName;
            }
            catch (Exception ex) {
                throw ex;
            }            
        }

        /// <summary>
        /// Each image is cloned before flipping, so the flipped picture is a new object. References
        /// handed out earlier by getImage or getImageCommented keep the old orientation.
        /// </summary>
        public void flipHorizontal() {
            if (loadedImage != null) {
                (loadedImage = (Image)loadedImage.Clone()).RotateFlip(RotateFlipType.RotateNoneFlipX);
            }
            if (loadedImageCommented != null)
                (loadedImageCommented = (Image)loadedImageCommented.Clone()).RotateFlip(RotateFlipType.RotateNoneFlipX);
        }
        /// <summary>
        /// Rotate180FlipX gives the same result as a flip across the horizontal axis, so this
        /// mirrors the picture top to bottom.
        /// </summary>
        public void flipVertical() {
            if (loadedImage != null) {
                (loadedImage = (Image)loadedImage.Clone()).RotateFlip(RotateFlipType.Rotate180FlipX);
            }
            if (loadedImageCommented != null)
                (loadedImageCommented = (Image)loadedImageCommented.Clone()).RotateFlip(RotateFlipType.Rotate180FlipX);
        }

        /// <summary>
        /// Always cuts from the plain image whatever the display mode is, and returns null while
        /// nothing is loaded.
        /// </summary>
        public Bitmap getImagePart(Rectangle rec){
            if (loadedImage != null)
                return Helper.HelperClass.CopyBitmap(loadedImage, rec);
            else
                return null;
        }
    }
}

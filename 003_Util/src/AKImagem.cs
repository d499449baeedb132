using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Drawing.Drawing2D;

namespace NORNERIO.Util
{
  public class AKImagem
  {


    #region Método RedimensionarPrivado
    /// <summary>
    /// Método utilizado para redimensionar uma imagem. A imagem é criada no tamanho especificado por ImagemDestinoLargura e
    /// ImagemDestinoAltura utilizando como cor para os campo vazios a Cor de fando (Color.White).Por fim, depois de todo o
    /// processo da pela uma imagem ja redimensionada é salva na devida localidade.
    /// </summary>
    private static void RedimensionarPrivado(Bitmap bmOrigem, string pImagemDestino, ImageFormat pImagemFormato, int pImagemDestinoLargura, int pImagemDestinoAltura, int pImagemOrigemLargura, int pImagemOrigemAltura, Color pCordeFundo)
    {
      int Xpos = 0;
      int Ypos = 0;

      // The drawn image is centred only along an axis where the canvas is larger. A 201-pixel
      // canvas and a 150-pixel image give (201-150)/2 = 25; integer division puts the odd pixel on
      // the right.
      if (pImagemDestinoLargura > pImagemOrigemLargura) { Xpos = (pImagemDestinoLargura - pImagemOrigemLargura) / 2; }
      if (pImagemDestinoAltura > pImagemOrigemAltura) { Ypos = (pImagemDestinoAltura - pImagemOrigemAltura) / 2; }
      Bitmap oImagem = new Bitmap(pImagemDestinoLargura, pImagemDestinoAltura);

      Graphics oGraficos = Graphics.FromImage(oImagem);
      oGraficos.InterpolationMode = InterpolationMode.HighQualityBicubic;
      oGraficos.SmoothingMode = SmoothingMode.HighQuality;
      oGraficos.PixelOffsetMode = PixelOffsetMode.HighQuality;
      oGraficos.CompositingQuality = CompositingQuality.HighQuality;

      SolidBrush oBrocha = new SolidBrush(pCordeFundo);
      // The fill must come before DrawImage so the margins take the background colour and the
      // image stays on top.
      oGraficos.FillRectangle(oBrocha, 0, 0, pImagemDestinoLargura, pImagemDestinoAltura);

      oGraficos.DrawImage(bmOrigem, Xpos, Ypos, pImagemOrigemLargura, pImagemOrigemAltura);



      ImageCodecInfo[] eIce = ImageCodecInfo.GetImageEncoders();
      // This encoder is used when pImagemFormato is null or matches no encoder. Which one it is
      // depends on the order GetImageEncoders returns.
      ImageCodecInfo eCodec = eIce[1];
      foreach (ImageCodecInfo eItem in eIce)
      {
        if (pImagemFormato != null && eItem.FormatID == pImagemFormato.Guid) { eCodec = eItem; break; }
      }

      EncoderParameters eEP = new EncoderParameters(1);
      eEP.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 100L);

      oImagem.Save(pImagemDestino, eCodec, eEP);
    }
    #endregion

    #region MetodoRedimensionando
    /// <summary>
    /// Método utilizado para redimensionar uma imagem, de forma limitada. Limitar a redimensão significa que se o usuario
    /// propor um tamanho de altura e largura de uma imagem, ele ira calcular no tamanho maximo sem distorcer e cortar a 
    /// imagem.
    /// </summary>
    private static void RedimensionarLimitando(Bitmap bmOrigem, string pImagemDestino, ImageFormat pImagemFormato, int pLargura, int pAltura, Color pCordeFundo)
    {
      float LarguraOrigem = System.Convert.ToSingle(bmOrigem.Width);
      float AlturaOrigem = System.Convert.ToSingle(bmOrigem.Height);

      float LarguraSaida = 0;
      float AlturaSaida = 0;

      float escala;

      float LarguraDestino = System.Convert.ToSingle(pLargura);
      float AlturaDestino = System.Convert.ToSingle(pAltura);


      // With both sizes positive, the image is fitted to the width first and refitted to the
      // height if it overflows. A 400x200 source in a 100x100 box scales by 25 and draws 100x50. A
      // 200x400 source fits the height instead and draws 50x100. A 100x100 source in a 200x200 box
      // is enlarged to 200x200.
      if ((pLargura > 0) && (pAltura > 0))
      {
        escala = (LarguraDestino * 100 / LarguraOrigem);
        AlturaDestino = AlturaOrigem * escala / 100;   
        LarguraDestino = pLargura;          
        if ((AlturaDestino > pAltura) || (LarguraDestino > pLargura))
        {          
          AlturaDestino = System.Convert.ToSingle(pAltura);
          escala = AlturaDestino * 100 / AlturaOrigem;
          LarguraDestino = LarguraOrigem * escala / 100;     
          AlturaDestino = pAltura;
        }       
        // The canvas is always the requested box, so the side left over after fitting becomes a
        // margin in the background colour.
        LarguraSaida = pLargura;        
        AlturaSaida = pAltura;
      }
      else
      {
        // With one size zero, the other is derived keeping the aspect ratio, and the canvas equals
        // the drawn image, so there is no margin. A 400x200 source with width 100 and height 0
        // gives 100x50. When both are zero, both come out 0 and new Bitmap throws
        // ArgumentException.
        if (pLargura == 0)
        {
          escala = AlturaDestino * 100 / AlturaOrigem;
          LarguraDestino = LarguraOrigem * escala / 100;
        }
        if (pAltura == 0)
        {
          escala = LarguraDestino * 100 / LarguraOrigem;
          AlturaDestino = AlturaOrigem * escala / 100;
        }
        LarguraSaida = LarguraDestino;
        AlturaSaida = AlturaDestino;
      }

      // Convert.ToInt32 on a float rounds to the nearest integer, with ties going to the even
      // value, so 50.5 becomes 50.
      RedimensionarPrivado(bmOrigem, pImagemDestino, pImagemFormato, System.Convert.ToInt32(LarguraSaida), System.Convert.ToInt32(AlturaSaida), System.Convert.ToInt32(LarguraDestino), System.Convert.ToInt32(AlturaDestino),pCordeFundo);
    }
    #endregion
        
    #region MetodosPUbricos que chamam o MetodoPRivdo
    
    #region MetodoRedimensionar de uma url física do windows
    /// <summary>
    /// Método chamado pra redimensionar uma imagem externa, podendo redimensionar de forma limitada ou não. Ex; imagem original com
    /// 100 x 100, se o usuario passar 200X200 para limitar, ignora o pedido mantendo o tamanho natural.
    /// ex: pasta C:\Teste\1.jpg
    /// </summary>
    public static void Redimensionar(string pImagemOrigem, string pImagemDestino, ImageFormat pImagemFormato, int pLargura, int pAltura)
    {
      // GDI+ keeps the source file locked while the Bitmap lives, so the destination path must
      // differ from the source until Dispose runs.
      Bitmap bmOrigem = new Bitmap(pImagemOrigem);
      RedimensionarLimitando(bmOrigem, pImagemDestino, pImagemFormato, pLargura, pAltura, Color.White);      
      bmOrigem.Dispose();     
    }
    
    /// <summary>
    /// Método chamado pra redimensionar uma imagem externa, podendo redimensionar de forma limitada ou não. Ex; imagem original com
    /// 100 x 100, se o usuario passar 200X200 para limitar, ignora o pedido mantendo o tamanho natural.
    /// ex: pasta C:\Teste\1.jpg, pCordeFundo serve para completar os campo que no calculo ficaram em branco, por ultimo passar a descrição
    /// da cor ex: Color.Black,Color.White,Color.Red
    /// </summary>
    public static void Redimensionar(string pImagemOrigem, string pImagemDestino, ImageFormat pImagemFormato, int pLargura, int pAltura,Color pCordeFundo)
    {
      Bitmap bmOrigem = new Bitmap(pImagemOrigem);
      RedimensionarLimitando(bmOrigem, pImagemDestino, pImagemFormato, pLargura, pAltura, pCordeFundo);
      bmOrigem.Dispose();
    }
    #endregion

    #region MetodoRedimensionar de uma url do FileUpload
    /// <summary>
    /// Método chamado pra redimensionar uma imagem externa, podendo redimensionar de forma limitada ou não. Ex; imagem original com
    /// 100 x 100, se o usuario passar 200X200 para limitar, ignora o pedido mantendo o tamanho natural.
    /// ex: dataStream, que resgata uma imagem do upload do fileinput do HML , exemplo de uso:
    /// Redimensionar(FileUpload1.PostedFile.InputStream, this.ResolveUrl(ConfigurationManager.AppSettings["LINK_FOTOS"]) + "/" + nomeArquivoComExtensaoDoUpload, tmgBMP, 100, 115);
    /// </summary>
    public static void Redimensionar(Stream pImagemOrigem, string pImagemDestino, ImageFormat pImagemFormato, int pLargura, int pAltura)
    {
      // A Bitmap read from a stream needs the stream open for its whole lifetime. The stream is
      // not closed here; it stays with the caller.
      Bitmap bmOrigem = new Bitmap(pImagemOrigem);
      RedimensionarLimitando(bmOrigem, pImagemDestino, pImagemFormato, pLargura, pAltura, Color.White);
      bmOrigem.Dispose();
    }

    /// <summary>
    /// Método chamado pra redimensionar uma imagem externa, podendo redimensionar de forma limitada ou não. Ex; imagem original com
    /// 100 x 100, se o usuario passar 200X200 para limitar, ignora o pedido mantendo o tamanho natural.
    /// ex: dataStream, que resgata uma imagem do upload do fileinput do HML , exemplo de uso:
    /// Redimensionar(FileUpload1.PostedFile.InputStream, this.ResolveUrl(ConfigurationManager.AppSettings["LINK_FOTOS"]) + "/" + nomeArquivoComExtensaoDoUpload, tmgBMP, 100, 115);
    /// pCordeFundo serve para completar os campo que no calculo ficaram em branco, por ultimo passar a descrição
    /// da cor ex: Color.Black,Color.White,Color.Red
    /// </summary>
    public static void Redimensionar(Stream pImagemOrigem, string pImagemDestino, ImageFormat pImagemFormato, int pLargura, int pAltura, Color pCordeFundo)
    {
      Bitmap bmOrigem = new Bitmap(pImagemOrigem);
      RedimensionarLimitando(bmOrigem, pImagemDestino, pImagemFormato, pLargura, pAltura, pCordeFundo);
      bmOrigem.Dispose();
    }
    #endregion
    #endregion     

  }
}

/*
 * Holds JPEG encoding settings (compression quality, performance mode, progressive encoding and
 * smoothing) as a VCL persistent object. AssignTo copies them onto another options object or a
 * TJpegImage and hands any other target to TPersistentHelper. The explicit IPersistentVirtuals
 * members forward to the virtual methods, so overrides in derived classes take effect.
 */
using System;
using System.Web;

using Borland.Vcl;
using IWNETJpeg;

namespace IWJpegOptions
{
	public partial class TIWJpegOptions : MarshalByRefObject, Borland.Vcl.IPersistentVirtuals
	{
		protected internal virtual void AssignTo(MarshalByRefObject ADest)
		{
			// Another options object receives all four settings through their properties.
			if (ADest is TIWJpegOptions)
			{
				var _temp_ADest = ADest as TIWJpegOptions;
				_temp_ADest.CompressionQuality = CompressionQuality;
				_temp_ADest.Performance = Performance;
				_temp_ADest.ProgressiveEncoding = ProgressiveEncoding;
				_temp_ADest.Smoothing = Smoothing;
			}
			else
			{
				// For a TJpegImage, CompressionQuality is copied onto the image.
				if (ADest is TJpegImage)
				{
					var _temp_ADest = ADest as TJpegImage;
					_temp_ADest.CompressionQuality = CompressionQuality;
					Performance = Performance;
					ProgressiveEncoding= ProgressiveEncoding;
					Smoothing = Smoothing;
				}
				else
				{
					// Any other destination type is handed to TPersistentHelper.AssignTo.
					TPersistentHelper.AssignTo(this, ADest);
				}
			}
		}

		void Borland.Vcl.IPersistentVirtuals.AssignTo(MarshalByRefObject ADest)
		{
			this.AssignTo(ADest);
		}

		public TIWJpegOptions()
			: base()
		{
			TPersistentHelper.Create(this);
			// Defaults are quality 90, best-speed performance and smoothing on;
			// ProgressiveEncoding is not set here.
			CompressionQuality = 90;
			Performance = TJPEGPerformance.jpBestSpeed;
			Smoothing = true;

		}
		
		
		/// <summary>
		/// Writes all four backing fields directly from the arguments rather than through the
		/// property setters.
		/// </summary>
		public TIWJpegOptions(int ACompressionQuality, TJPEGPerformance APerformance, 
		bool AProgressiveEncoding, bool ASmoothing) 
			: base()
		{
			TPersistentHelper.Create(this);
			FCompressionQuality = ACompressionQuality;
			FPerformance = APerformance;
			FProgressiveEncoding = AProgressiveEncoding;
			FSmoothing = ASmoothing;
		}
		
		/// <summary>
		/// The setter stores any int as given and checks no range.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public int CompressionQuality
		{
			get
			{
				int RESULT;
				RESULT = FCompressionQuality;
				return RESULT;
			}
			set
			{
				FCompressionQuality = value;
			}
		}
		
		[System.ComponentModel.DefaultValue((short)1)]
		[System.ComponentModel.Browsable(true)]
		public TJPEGPerformance Performance
		{
			get
			{
				TJPEGPerformance RESULT;
				RESULT = FPerformance;
				return RESULT;
			}
			set
			{
				FPerformance = value;
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public bool ProgressiveEncoding
		{
			get
			{
				bool RESULT;
				RESULT = FProgressiveEncoding;
				return RESULT;
			}
			set
			{
				FProgressiveEncoding = value;
			}
		}
		
		[System.ComponentModel.DefaultValue((short)(-1))]
		[System.ComponentModel.Browsable(true)]
		public bool Smoothing
		{
			get
			{
				bool RESULT;
				RESULT = FSmoothing;
				return RESULT;
			}
			set
			{
				FSmoothing = value;
			}
		}

		/// <summary>
		/// DefineProperties and GetOwner add no behaviour of their own and defer to
		/// TPersistentHelper.
		/// </summary>
		protected internal virtual void DefineProperties(TFiler Filer)
		{
			TPersistentHelper.DefineProperties(this, Filer);
		}

		void Borland.Vcl.IPersistentVirtuals.DefineProperties(TFiler Filer)
		{
			this.DefineProperties(Filer);
		}

		protected internal virtual MarshalByRefObject GetOwner()
		{
			return TPersistentHelper.GetOwner(this);
		}

		MarshalByRefObject Borland.Vcl.IPersistentVirtuals.GetOwner()
		{
			return this.GetOwner();
		}

	}
}

namespace IBRenderLib
{
	/// <summary>
	/// Bit flags meant to be combined with |; each value except NONE and TOTAL owns one distinct
	/// bit, so a new flag needs the next power of two (1 &lt;&lt; 3).
	/// </summary>
	public enum M_INFORMATION_BIT
	{
		NONE = 0,
		DEBUG = 1,
		TIMING = 1 << 1,
		PIXEL = 1 << 2,
		/// <summary>
		/// TOTAL is 1 + 2 + 4 = 7, every bit set; adding a flag means adding it here too or TOTAL
		/// stops meaning all.
		/// </summary>
		TOTAL = DEBUG + TIMING + PIXEL,
	}

	public enum M_BATCHLOG_TYPE
	{
		STARTBATCH = 0,
		STARTCOMPUTESKIES,                // generate sky from weather file
		ALLSKIESCOMPUTED,                 // generate sky from weather file done
		COMPUTESKY,                       // compute sky light after prefiltering skies
		COMPUTEVIEW,                      // compute view (rendering = secific render for view)
		COMPUTEVIEW_RENDERGOAL,           // which compute  I.E. rendering goal
		COMPUTEVIEW_INDICATOR,            // then indicator
		ENDBATCH,

		/// <summary>
		/// TOTAL in each of these lists equals the count of real values only while numbering stays
		/// implicit and starts at 0, so new entries go before it.
		/// </summary>
		TOTAL,
	};

	public enum M_BATCHRENDER
	{
		SELECTSKY,		// select sky of last weather
		PRERENDER,		// render required data to do further rendering
		RENDER,			// compute final render for saved view
		INDICATOR,		// compute indicator
		POSTRENDER_PASS1,
		POSTRENDER_PASS2,
		EXPORT,			// export result
        NOLIGHT,
        TOTAL,
   }
    
    public enum M_BATCHCOMPUTEPALETTE
    {
        PROJECT,
        AUTO,
        LOADFROMFILE,
        TOTAL,
    }

	public enum M_BATCHINIT
	{
		SKIES,
		SOLIDANGLE,
		PROBES,
		TOTAL
	};

	public enum M_BATCHSTEP 
	{
		NONE,
		COMPUTEVIEW,
		COMPUTEPROBES,
		FINALEXPORT,
		TOTAL,
	};


	public enum M_BATCHPROBE 
	{
		LOADGROUP,
		ASSIGNGROUPPART,
		COMPUTEPART,
		EXPORT, 
		TOTAL, 
	};

	public enum M_BATCHPROBERENDERING_GOAL 
	{
		/// <summary>
		/// NONE is -1 so the first real goal takes 0 and TOTAL still counts only real goals.
		/// </summary>
		NONE = -1,
		AUTONOMY,
		DAYLIGHTFACTOR, 
		TOTAL, 
	};

	public enum M_EVENT
	{
		M_EVENT_VIEW_EXPORT = 0,
		M_EVENT_GLOBAL_EXPORT,
		M_EVENT_PROBE_EXPORT,
		M_EVENT_PROBE_RECOMPUTED,
		M_EVENT_PROBE_BLINKUPDATED,
		M_EVENT_PALETTE_UPDATE,
		M_EVENT_PALETTE_SWITCH_TO_FALSECOLORMODE,
		M_EVENT_SAVED_VIEW_LIST_UPDATE,
		M_EVENT_SAVED_SKYBOX_OK,
		M_EVENT_SAVED_SKYBOX_FAILED,
		M_EVENT_ISSUE_DETECTED,
		M_EVENT_LOADING_DONE,
		M_EVENT_EXPORT_BATCH,
		M_EVENT_LOCATION_NOTALLOWED_FOR_UNLICENSED_VERSION,
		M_EVENT_TOTAL
	}

    public enum M_ERROR_TYPE
    {
		NONE = 0,
        PALETTE,
		MEMORY,
        EMBREE,
        UNKNOWN,

        TOTAL,
    };
    

	public enum M_IMAGE_FILETYPE
	{
		/// <summary>
		/// PPM is pinned to 0 after a NONE of -1, keeping TOTAL equal to the five real formats.
		/// </summary>
		NONE = -1,
		PPM = 0,		// portable pixmap
		OEXR,		    // open exr
		HDR,		    // high dynamic range (not compression)
		HDR_PCOND,		// high dynamic range with photo conditionned
		PNG,
		TOTAL,
	};

	public enum M_CAMERA_TYPE
	{
		M_CAMERA_TYPE_PERSPECTIVE = 0,
		M_CAMERA_TYPE_ORTHOGONAL,
		M_CAMERA_TYPE_FISHEYE_HEMI,
		M_CAMERA_TYPE_FISHEYE_ANG,
		M_CAMERA_TYPE_TOTAL,
	};

	public enum M_DENOIZING_TYPE
	{
		M_DENOIZING_TYPE_CPU,	// cpu filtering
		M_DENOIZING_TYPE_GPU,
		
		M_DENOIZING_TYPE_TOTAL,
	};

	public enum M_FAST_RENDERING_TYPE
	{
		M_FAST_RENDERING_TYPE_CPU,
		M_FAST_RENDERING_TYPE_GPU,
		M_FAST_RENDERING_TYPE_TOTAL,
	};

	public enum M_CAMERA_STYLE
	{		
		CAMERA_STYLE_TRACKBALL,
		CAMERA_STYLE_FPS,
		CAMERA_STYLE_TOTAL,
	};

	public enum M_LOADING_STATE
	{
		/// <summary>
		/// Stages are listed in loading order; the explicit 0 makes NONE the default value of an
		/// unset field.
		/// </summary>
		M_LOADING_STATE_NONE = 0,
		M_LOADING_STATE_IBN_DATA,
		M_LOADING_STATE_PREPARE_FOLDER,
		M_LOADING_STATE_GENSKY,
		M_LOADING_STATE_PREPARE_VIEW,
		M_LOADING_STATE_PREPARE_LIGHTING,
		M_LOADING_STATE_PREPARE_SKYBOX,
		M_LOADING_STATE_PREPARE_MODEL,
		M_LOADING_STATE_PREPARE_METADATA,
		M_LOADING_STATE_FINISH,
		M_LOADING_STATE_PREPARE_TOTAL,
	};
	
	public enum M_INDICATOR_TYPE
	{
		/// <summary>
		/// With NONE at -1, DGP through LVEIL run 0 to 7 and TOTAL is 8.
		/// </summary>
		NONE = -1,
		DGP = 0,
		DGI,
		UGR,
		DGR,
		VCP,
		CGI,
		UGP,
		LVEIL,		
		TOTAL,
	}

    public enum M_FREE_CITY_AVAILABLE
    {
        NONE = -1,
        SEATTLE,
        MUNICH,
        WELLINGTON,
        REIJKJAVIK,
        TOTAL,
    }

	public enum M_IBENGINE_STATUS
	{
		NONE, //0
		LOADCONTENT,//1
		INITIALISE,//2
		RUNNING,//3
		STOPCALLED,//4
		UNLOADCONTENT,//5
		TOTAL,//6
	}

    public enum M_EXPOSITION_STATUS
    {
        VUE = 0,
        PROBE,
        STATIC,
        TOTAL
    }

	public enum M_EXPORT_TYPE
	{
		NONE = -1,
		SINGLE_IMAGE,
		RICHHTML,
		TOTAL
	}
}

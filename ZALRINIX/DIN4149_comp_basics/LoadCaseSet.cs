/*
 * Builds load cases from one actual dead load and a list of actual live loads. CalcLoadCases
 * enumerates each choice of leading live load together with each pattern of IsConvenient flags.
 * CalcLoadCasesRare builds one case per leading live load with all flags true. Both return
 * unchanged when the dead load is null or no live load exists, so LoadCases then keeps its earlier
 * value.
 */
using System;
using System.Collections.Generic;

namespace ZALRINIX
{
	public class LoadCaseSet
	{
		// Variablen..........................................
		Load _actualDeadLoad;
		List<Load> _actualLiveLoads;
		List<LoadCase> _loadCases;


		// KONSTRUKTOREN......................................
		public LoadCaseSet()
		{
			_actualDeadLoad = null;
			_actualLiveLoads = null;
			_loadCases = null;
		}
		/// <summary>
		/// Makes a new live-load list and wraps each load case in a new LoadCase, but the Load
		/// objects themselves stay shared with orig.
		/// </summary>
		public LoadCaseSet(LoadCaseSet orig)
		{
			if (orig != null)
			{
				_actualDeadLoad = orig._actualDeadLoad;
				_actualLiveLoads = orig._actualLiveLoads == null ? null : new List<Load>(orig._actualLiveLoads);

				if (orig._loadCases == null)
				{
					_loadCases = null;
				}
				else
				{
					_loadCases = new List<LoadCase>();
					foreach (LoadCase lc in orig._loadCases)
						_loadCases.Add(new LoadCase(lc));
				}
			}
			else
			{
				_actualDeadLoad = null;
				_actualLiveLoads = null;
				_loadCases = null;
			}
		}


		public void CalcLoadCases()
		{
			if (_actualDeadLoad == null || _actualLiveLoads == null || _actualLiveLoads.Count == 0)
				return;

			// Any earlier list is replaced, not extended.
			_loadCases = new List<LoadCase>();


			// The case count is 2 dead-load flags × n leading loads × 2 leader flags × 2^(n-1)
			// flag patterns for the rest. With n = 3 this gives 2·3·2·4 = 48 cases.
			for (int i = 0; i < 2; i++) // maßgebliche Lastfälle für die Eigenlast
			{
				for (int i2 = 0; i2 < _actualLiveLoads.Count; i2++) // maßgebliche Lastfälle (laufende Nutzlast) für die Verkehrslast
				{
					for (int i3 = 0; i3 < 2; i3++) // maßgebliche Lastfälle für die sonstige Nutzlast
					{
						int i5 = 0;
						// With a single live load, i5 is 1, so each outer combination yields
						// exactly one case with no other live loads.
						i5 = 1 << (_actualLiveLoads.Count - 1); // i5 = 2^(LiveLoadCount-1) Kombinationen der übrigen Nutzlasten
						for (int i4 = 0; i4 < i5; i4++)
						{
							LoadCase lc = new LoadCase();
							lc.DeadLoad = new Load(_actualDeadLoad);
							lc.DeadLoad.IsConvenient = Convert.ToBoolean(i);
							// The leading load always sits at index 0, which
							// LoadCase.CalcRatedVals relies on to give it factor 1.0. Each Load
							// receives its 1-based position in the actual list.
							lc.LiveLoads.Add(new Load(_actualLiveLoads[i2], i2 + 1));
							lc.LiveLoads[0].IsConvenient = Convert.ToBoolean(i3);

							for (int i6 = 0; i6 < _actualLiveLoads.Count; i6++)
							{
								if (i6 != i2)
								{
									 // Bitindex der übrigen Nutzlasten ohne die laufende Nutzlast
									int index = i6 < i2 ? i6 : i6 - 1; 
									Load load = new Load(_actualLiveLoads[i6], i6 + 1);
									load.IsConvenient = Convert.ToBoolean(i4 & (1 << index));
									lc.LiveLoads.Add(load);
								}
							}

							_loadCases.Add(lc);
						}
					}
				}
			}
		}

		public void CalcLoadCasesRare()
		{
			if (_actualDeadLoad == null || _actualLiveLoads == null || _actualLiveLoads.Count == 0)
				return;

			_loadCases = new List<LoadCase>();

			
			// This gives n cases in total, each with the same leading-load-first order but with no
			// flag variation.
			for (int i2 = 0; i2 < _actualLiveLoads.Count; i2++) // maßgebliche Lastfälle (laufende Nutzlast) für die Verkehrslast
			{
				LoadCase lc = new LoadCase();
				lc.DeadLoad = new Load(_actualDeadLoad);
				lc.DeadLoad.IsConvenient = true;
				lc.LiveLoads.Add(new Load(_actualLiveLoads[i2], i2 + 1));
				lc.LiveLoads[0].IsConvenient = true;

				for (int i6 = 0; i6 < _actualLiveLoads.Count; i6++)
				{
					if (i6 != i2)
					{
						Load load = new Load(_actualLiveLoads[i6], i6 + 1);
						load.IsConvenient = true;
						lc.LiveLoads.Add(load);
					}
				}

				_loadCases.Add(lc);
				
			}
		}


		// Properties.........................................
		public Load ActualDeadLoad
		{
			get { return _actualDeadLoad; }
			set { _actualDeadLoad = value; }
		}
		public List<Load> ActualLiveLoads
		{
			get { return _actualLiveLoads; }
			set { _actualLiveLoads = value; }
		}
		public List<LoadCase> LoadCases
		{
			get { return _loadCases; }
			set { _loadCases = value; }
		}
	}
}

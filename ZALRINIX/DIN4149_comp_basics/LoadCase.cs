/*
 * A load case pairs one dead load with a list of live loads and combines their values into wall
 * stress resultants. CalcRatedVals and CalcRatedValsRare each replace RatedVals.
 */
using System.Collections.Generic;

namespace ZALRINIX
{
	public class LoadCase
	{
		// Variablen.......................................
        Load _deadLoad;
        List<Load> _liveLoads;
        StressResultants_Wall _ratedVals;
		Resistances_Wall _resistances;


		// Konstruktoren...................................
		public LoadCase()
		{
			_deadLoad = new Load();
			_liveLoads = new List<Load>();
			_ratedVals = null;
			_resistances = null;
		}
		/// <summary>
		/// Only references are copied, so the load objects, the list and the results are the same
		/// instances as in orig. A null orig gives the same state as the default constructor.
		/// </summary>
		public LoadCase(LoadCase orig)
		{
			if (orig != null)
			{
				_deadLoad = orig._deadLoad;
				_liveLoads = orig._liveLoads;
				_ratedVals = orig._ratedVals;
				_resistances = orig._resistances;
			}
			else
			{
				_deadLoad = new Load();
				_liveLoads = new List<Load>();
				_ratedVals = null;
				_resistances = null;
			}
		}

		/// <summary>
		/// The result starts from the dead load's combination values and then adds each live load's
		/// values. The first live load gets factor 1.0 and each later one its own psi0. With psi0
		/// values 0.7 and 0.5, the factors are 1.0 and 0.5.
		/// </summary>
		public void CalcRatedVals()
        {
			_ratedVals = _deadLoad.GetCombinationVals();
			// An empty live-load list leaves the result equal to the dead-load values alone.
			for (int i = 0; i < _liveLoads.Count; i++)
			{
				if (i == 0)
					_ratedVals.AddLoad(_liveLoads[i].GetCombinationVals(), 1.0);
				else
					_ratedVals.AddLoad(_liveLoads[i].GetCombinationVals(), _liveLoads[i].psi0);
			}
		}

		public void CalcRatedValsRare()
		{
			// This follows the same factor rule as CalcRatedVals but uses characteristic values
			// instead of combination values.
			_ratedVals = new StressResultants_Wall(_deadLoad.CharacteristicVals);
			for (int i = 0; i < _liveLoads.Count; i++)
			{
				if (i == 0)
					_ratedVals.AddLoad(_liveLoads[i].CharacteristicVals, 1.0);
				else
					_ratedVals.AddLoad(_liveLoads[i].CharacteristicVals, _liveLoads[i].psi0);
			}
		}


		// Properties......................................
		public Load DeadLoad
		{
			get { return _deadLoad; }
			set { _deadLoad = value; }
		}
		public List<Load> LiveLoads
		{
			get { return _liveLoads; }
			set { _liveLoads = value; }
		}
		public StressResultants_Wall RatedVals
		{
			get { return _ratedVals; }
			set { _ratedVals = value; }
		}
		public Resistances_Wall Resistances
		{
			get { return _resistances; }
			set { _resistances = value; }
		}
	}
}

internal partial class Module1 {
	/// <summary>
	/// Picks one of five helpers for a pair of grids and returns that helper's result unchanged.
	/// The m_iarr fields are only looked at when neither grid has HasPtrs set; then their two null
	/// tests choose among four typed helpers. If either grid has HasPtrs set, both go to
	/// ZysVectorVectorSwappedCellsCopy, which walks the cells in left's shape.
	/// </summary>
	internal static Mcd.MatVal ZysVectorVectorSwappedDispatchCopy(Mcd.MatVal left, Mcd.MatVal right) {
		Mcd.MatVal result;
		// Both flags must be clear for the typed helpers to run. A left with HasPtrs clear and a
		// right with it set, or the reverse, still goes to the cell walk.
		if (!left.HasPtrs && !right.HasPtrs) {
			// The four branches cover each null pattern of the two m_iarr fields once: both
			// non-null, left only, right only, neither. For example, a non-null left m_iarr with a
			// null right m_iarr lands on ZysVectorVectorSwappedComplexRealCopy.
			if (left.m_iarr != null && right.m_iarr != null) {
				result = Module1.ZysVectorVectorSwappedComplexComplexCopy(left, right);
			} else if (left.m_iarr != null) {
				result = Module1.ZysVectorVectorSwappedComplexRealCopy(left, right);
			} else if (right.m_iarr != null) {
				// Reached only when left's m_iarr is null and right's is not. When both are
				// non-null, the first branch has already taken the pair.
				result = Module1.ZysVectorVectorSwappedRealComplexCopy(left, right);
			} else {
				result = Module1.ZysVectorVectorSwappedRealRealCopy(left, right);
			}
		} else {
			// The cell walk reads right at every position of left, so right has to cover left's
			// rows and columns on this path as well.
			result = Module1.ZysVectorVectorSwappedCellsCopy(left, right);
		}
		return result;
	}

	/// <summary>
	/// Dispatches a grid and one number, trying four tests in order so that the first match wins:
	/// left's HasPtrs, then left's m_iarr, then right.Data.ip, then the fallback. Only left carries
	/// a HasPtrs test, because right is a single number.
	/// </summary>
	internal static Mcd.MatVal EZInVectorScalarDispatchCopy(Mcd.MatVal left, Mcd.NumVal right) {
		Mcd.MatVal result;
		if (left.HasPtrs) {
			// The cell walk takes right whole, as a NumVal. The three typed helpers below take
			// only right's Data, passed by ref.
			result = Module1.EZInVectorScalarCellsCopy(left, right);
		} else if (left.m_iarr != null) {
			// Once left's m_iarr is non-null, this helper is chosen whatever right.Data.ip holds.
			// right's ip is therefore consulted only when left's m_iarr is null.
			result = Module1.EZInVectorScalarComplexCopy(left, ref right.Data);
		} else if (right.Data.ip != 0) {
			// Example: a left with HasPtrs clear and m_iarr null, together with a right whose ip
			// is 3, lands here. The same left with ip 0 falls through to EZInVectorScalarRealReal.
			result = Module1.EZInVectorScalarRealComplexCopy(left, ref right.Data);
		} else {
			// With ref, the helper receives right's Data storage itself rather than a copy, so any
			// write it makes through that parameter shows in right after the call.
			result = Module1.EZInVectorScalarRealReal(left, ref right.Data);
		}
		return result;
	}

	/// <summary>
	/// Two-grid dispatch for the EZIn helpers, with the same test order as the Zys version. The
	/// typed helpers get both whole grids, while the HasPtrs path hands them to
	/// EZInVectorVectorSwappedCellsCopy, which calls a helper once for each cell.
	/// </summary>
	internal static Mcd.MatVal EZInVectorVectorSwappedDispatchCopy(Mcd.MatVal left, Mcd.MatVal right) {
		Mcd.MatVal result;
		if (!left.HasPtrs && !right.HasPtrs) {
			if (left.m_iarr != null && right.m_iarr != null) {
				result = Module1.EZInVectorVectorSwappedComplexComplexCopy(left, right);
			} else if (left.m_iarr != null) {
				result = Module1.EZInVectorVectorSwappedComplexRealCopy(left, right);
			} else if (right.m_iarr != null) {
				result = Module1.EZInVectorVectorSwappedRealComplexCopy(left, right);
			} else {
				result = Module1.EZInVectorVectorSwappedRealRealCopy(left, right);
			}
		} else {
			// Example: a left with HasPtrs clear and a right with it set skip all four typed
			// helpers, because the outer test needs both flags clear.
			result = Module1.EZInVectorVectorSwappedCellsCopy(left, right);
		}
		return result;
	}

	/// <summary>
	/// Scalar dispatch for the ZIn helpers. The order of the tests matters: putting the m_iarr test
	/// before HasPtrs would send a left that has both set to ZInVectorScalarComplexCopy instead of
	/// the cell walk.
	/// </summary>
	internal static Mcd.MatVal ZInVectorScalarDispatchCopy(Mcd.MatVal left, Mcd.NumVal right) {
		Mcd.MatVal result;
		if (left.HasPtrs) {
			result = Module1.ZInVectorScalarCellsCopy(left, right);
		} else if (left.m_iarr != null) {
			result = Module1.ZInVectorScalarComplexCopy(left, ref right.Data);
		} else if (right.Data.ip != 0) {
			// Of right's Data, only ip decides between this helper and ZInVectorScalarRealReal.
			result = Module1.ZInVectorScalarRealComplexCopy(left, ref right.Data);
		} else {
			result = Module1.ZInVectorScalarRealReal(left, ref right.Data);
		}
		return result;
	}

	/// <summary>
	/// Two-grid dispatch for ZIn. Each call ends in exactly one helper. This method neither reads
	/// nor writes any cell of either grid.
	/// </summary>
	internal static Mcd.MatVal ZInVectorVectorSwappedDispatchCopy(Mcd.MatVal left, Mcd.MatVal right) {
		Mcd.MatVal result;
		if (!left.HasPtrs && !right.HasPtrs) {
			if (left.m_iarr != null && right.m_iarr != null) {
				result = Module1.ZInVectorVectorSwappedComplexComplexCopy(left, right);
			} else if (left.m_iarr != null) {
				result = Module1.ZInVectorVectorSwappedComplexRealCopy(left, right);
			} else if (right.m_iarr != null) {
				result = Module1.ZInVectorVectorSwappedRealComplexCopy(left, right);
			} else {
				result = Module1.ZInVectorVectorSwappedRealRealCopy(left, right);
			}
		} else {
			// Chosen whenever either grid has HasPtrs set, whatever their m_iarr fields hold.
			result = Module1.ZInVectorVectorSwappedCellsCopy(left, right);
		}
		return result;
	}

	/// <summary>
	/// Scalar dispatch for EZKn. HasPtrs is tested first, so a left with HasPtrs set goes to
	/// EZKnVectorScalarCellsCopy even when its m_iarr is non-null.
	/// </summary>
	internal static Mcd.MatVal EZKnVectorScalarDispatchCopy(Mcd.MatVal left, Mcd.NumVal right) {
		Mcd.MatVal result;
		if (left.HasPtrs) {
			result = Module1.EZKnVectorScalarCellsCopy(left, right);
		} else if (left.m_iarr != null) {
			result = Module1.EZKnVectorScalarComplexCopy(left, ref right.Data);
		} else if (right.Data.ip != 0) {
			// Reached only with HasPtrs clear, left's m_iarr null and right's ip non-zero.
			result = Module1.EZKnVectorScalarRealComplexCopy(left, ref right.Data);
		} else {
			result = Module1.EZKnVectorScalarRealReal(left, ref right.Data);
		}
		return result;
	}

	/// <summary>
	/// Two-grid dispatch for EZKn. It has the same four-way split on m_iarr, and the cell walk
	/// takes any pair in which a HasPtrs flag is set.
	/// </summary>
	internal static Mcd.MatVal EZKnVectorVectorSwappedDispatchCopy(Mcd.MatVal left, Mcd.MatVal right) {
		Mcd.MatVal result;
		if (!left.HasPtrs && !right.HasPtrs) {
			if (left.m_iarr != null && right.m_iarr != null) {
				result = Module1.EZKnVectorVectorSwappedComplexComplexCopy(left, right);
			} else if (left.m_iarr != null) {
				result = Module1.EZKnVectorVectorSwappedComplexRealCopy(left, right);
			} else if (right.m_iarr != null) {
				// Reached when left's m_iarr is null and right's is non-null.
				result = Module1.EZKnVectorVectorSwappedRealComplexCopy(left, right);
			} else {
				result = Module1.EZKnVectorVectorSwappedRealRealCopy(left, right);
			}
		} else {
			result = Module1.EZKnVectorVectorSwappedCellsCopy(left, right);
		}
		return result;
	}

	/// <summary>
	/// Scalar dispatch for ZKn, in the order HasPtrs, then left's m_iarr, then right's ip.
	/// </summary>
	internal static Mcd.MatVal ZKnVectorScalarDispatchCopy(Mcd.MatVal left, Mcd.NumVal right) {
		Mcd.MatVal result;
		if (left.HasPtrs) {
			result = Module1.ZKnVectorScalarCellsCopy(left, right);
		} else if (left.m_iarr != null) {
			result = Module1.ZKnVectorScalarComplexCopy(left, ref right.Data);
		} else if (right.Data.ip != 0) {
			result = Module1.ZKnVectorScalarRealComplexCopy(left, ref right.Data);
		} else {
			// The fallback case: left has HasPtrs clear and a null m_iarr, and right's ip is zero.
			result = Module1.ZKnVectorScalarRealReal(left, ref right.Data);
		}
		return result;
	}

	/// <summary>
	/// Two-grid dispatch for ZKn. Only the typed helpers depend on m_iarr; the cell path ignores
	/// it.
	/// </summary>
	internal static Mcd.MatVal ZKnVectorVectorSwappedDispatchCopy(Mcd.MatVal left, Mcd.MatVal right) {
		Mcd.MatVal result;
		if (!left.HasPtrs && !right.HasPtrs) {
			if (left.m_iarr != null && right.m_iarr != null) {
				result = Module1.ZKnVectorVectorSwappedComplexComplexCopy(left, right);
			} else if (left.m_iarr != null) {
				result = Module1.ZKnVectorVectorSwappedComplexRealCopy(left, right);
			} else if (right.m_iarr != null) {
				result = Module1.ZKnVectorVectorSwappedRealComplexCopy(left, right);
			} else {
				result = Module1.ZKnVectorVectorSwappedRealRealCopy(left, right);
			}
		} else {
			result = Module1.ZKnVectorVectorSwappedCellsCopy(left, right);
		}
		return result;
	}

	/// <summary>
	/// Scalar dispatch for EZH1. Right's NumVal reaches the helper only on the HasPtrs path; every
	/// other path passes right.Data by ref.
	/// </summary>
	internal static Mcd.MatVal EZH1VectorScalarDispatchCopy(Mcd.MatVal left, Mcd.NumVal right) {
		Mcd.MatVal result;
		if (left.HasPtrs) {
			result = Module1.EZH1VectorScalarCellsCopy(left, right);
		} else if (left.m_iarr != null) {
			result = Module1.EZH1VectorScalarComplexCopy(left, ref right.Data);
		} else if (right.Data.ip != 0) {
			result = Module1.EZH1VectorScalarRealComplexCopy(left, ref right.Data);
		} else {
			result = Module1.EZH1VectorScalarRealReal(left, ref right.Data);
		}
		return result;
	}

	/// <summary>
	/// Two-grid dispatch for EZH1, built like the others. Swapping left and right changes which
	/// helper runs in the mixed m_iarr cases, ComplexReal or RealComplex.
	/// </summary>
	internal static Mcd.MatVal EZH1VectorVectorSwappedDispatchCopy(Mcd.MatVal left, Mcd.MatVal right) {
		Mcd.MatVal result;
		if (!left.HasPtrs && !right.HasPtrs) {
			if (left.m_iarr != null && right.m_iarr != null) {
				result = Module1.EZH1VectorVectorSwappedComplexComplexCopy(left, right);
			} else if (left.m_iarr != null) {
				result = Module1.EZH1VectorVectorSwappedComplexRealCopy(left, right);
			} else if (right.m_iarr != null) {
				result = Module1.EZH1VectorVectorSwappedRealComplexCopy(left, right);
			} else {
				result = Module1.EZH1VectorVectorSwappedRealRealCopy(left, right);
			}
		} else {
			result = Module1.EZH1VectorVectorSwappedCellsCopy(left, right);
		}
		return result;
	}

	/// <summary>
	/// Scalar dispatch for ZH1, with the same test order as the other scalar forms.
	/// </summary>
	internal static Mcd.MatVal ZH1VectorScalarDispatchCopy(Mcd.MatVal left, Mcd.NumVal right) {
		Mcd.MatVal result;
		if (left.HasPtrs) {
			result = Module1.ZH1VectorScalarCellsCopy(left, right);
		} else if (left.m_iarr != null) {
			result = Module1.ZH1VectorScalarComplexCopy(left, ref right.Data);
		} else if (right.Data.ip != 0) {
			// Example: a left with HasPtrs clear, m_iarr null and a right ip of 1 arrives here;
			// with ip 0 the next branch runs instead.
			result = Module1.ZH1VectorScalarRealComplexCopy(left, ref right.Data);
		} else {
			result = Module1.ZH1VectorScalarRealReal(left, ref right.Data);
		}
		return result;
	}

	/// <summary>
	/// Two-grid dispatch for ZH1. Its HasPtrs path goes to ZH1VectorVectorSwappedCellsCopy.
	/// </summary>
	internal static Mcd.MatVal ZH1VectorVectorSwappedDispatchCopy(Mcd.MatVal left, Mcd.MatVal right) {
		Mcd.MatVal result;
		if (!left.HasPtrs && !right.HasPtrs) {
			if (left.m_iarr != null && right.m_iarr != null) {
				result = Module1.ZH1VectorVectorSwappedComplexComplexCopy(left, right);
			} else if (left.m_iarr != null) {
				result = Module1.ZH1VectorVectorSwappedComplexRealCopy(left, right);
			} else if (right.m_iarr != null) {
				result = Module1.ZH1VectorVectorSwappedRealComplexCopy(left, right);
			} else {
				result = Module1.ZH1VectorVectorSwappedRealRealCopy(left, right);
			}
		} else {
			result = Module1.ZH1VectorVectorSwappedCellsCopy(left, right);
		}
		return result;
	}

	/// <summary>
	/// Scalar dispatch for EZH2. A left with HasPtrs set is never checked for m_iarr.
	/// </summary>
	internal static Mcd.MatVal EZH2VectorScalarDispatchCopy(Mcd.MatVal left, Mcd.NumVal right) {
		Mcd.MatVal result;
		if (left.HasPtrs) {
			result = Module1.EZH2VectorScalarCellsCopy(left, right);
		} else if (left.m_iarr != null) {
			result = Module1.EZH2VectorScalarComplexCopy(left, ref right.Data);
		} else if (right.Data.ip != 0) {
			result = Module1.EZH2VectorScalarRealComplexCopy(left, ref right.Data);
		} else {
			result = Module1.EZH2VectorScalarRealReal(left, ref right.Data);
		}
		return result;
	}

	/// <summary>
	/// Two-grid dispatch for EZH2. When neither grid has HasPtrs set, the pair goes to exactly one
	/// of four typed helpers, chosen by the m_iarr nulls.
	/// </summary>
	internal static Mcd.MatVal EZH2VectorVectorSwappedDispatchCopy(Mcd.MatVal left, Mcd.MatVal right) {
		Mcd.MatVal result;
		if (!left.HasPtrs && !right.HasPtrs) {
			if (left.m_iarr != null && right.m_iarr != null) {
				result = Module1.EZH2VectorVectorSwappedComplexComplexCopy(left, right);
			} else if (left.m_iarr != null) {
				result = Module1.EZH2VectorVectorSwappedComplexRealCopy(left, right);
			} else if (right.m_iarr != null) {
				result = Module1.EZH2VectorVectorSwappedRealComplexCopy(left, right);
			} else {
				result = Module1.EZH2VectorVectorSwappedRealRealCopy(left, right);
			}
		} else {
			result = Module1.EZH2VectorVectorSwappedCellsCopy(left, right);
		}
		return result;
	}

	/// <summary>
	/// Scalar dispatch for ZH2. Its cell path is ZH2VectorScalarCellsCopy.
	/// </summary>
	internal static Mcd.MatVal ZH2VectorScalarDispatchCopy(Mcd.MatVal left, Mcd.NumVal right) {
		Mcd.MatVal result;
		if (left.HasPtrs) {
			result = Module1.ZH2VectorScalarCellsCopy(left, right);
		} else if (left.m_iarr != null) {
			result = Module1.ZH2VectorScalarComplexCopy(left, ref right.Data);
		} else if (right.Data.ip != 0) {
			result = Module1.ZH2VectorScalarRealComplexCopy(left, ref right.Data);
		} else {
			result = Module1.ZH2VectorScalarRealReal(left, ref right.Data);
		}
		return result;
	}

	/// <summary>
	/// Two-grid dispatch for ZH2. Like the other two-grid forms, it sends mixed HasPtrs pairs to
	/// the cell walk.
	/// </summary>
	internal static Mcd.MatVal ZH2VectorVectorSwappedDispatchCopy(Mcd.MatVal left, Mcd.MatVal right) {
		Mcd.MatVal result;
		if (!left.HasPtrs && !right.HasPtrs) {
			if (left.m_iarr != null && right.m_iarr != null) {
				result = Module1.ZH2VectorVectorSwappedComplexComplexCopy(left, right);
			} else if (left.m_iarr != null) {
				result = Module1.ZH2VectorVectorSwappedComplexRealCopy(left, right);
			} else if (right.m_iarr != null) {
				result = Module1.ZH2VectorVectorSwappedRealComplexCopy(left, right);
			} else {
				result = Module1.ZH2VectorVectorSwappedRealRealCopy(left, right);
			}
		} else {
			result = Module1.ZH2VectorVectorSwappedCellsCopy(left, right);
		}
		return result;
	}

	/// <summary>
	/// Builds a new grid in left's shape and fills it column by column, combining each cell of left
	/// with the single number right. Kinds are tested with as, so a null cell or a null right fails
	/// both the NumVal and the MatVal test. The first bad cell leads to a single raise, and the
	/// method returns the grid as filled so far.
	/// </summary>
	internal static Mcd.MatVal EZJnVectorScalarCellsCopy(Mcd.MatVal left, Mcd.NumVal right) {
		int rows = left.Data.m_rows;
		int cols = left.Data.m_cols;
		// right is held as object so that the same as-tests as the two-grid form apply. A non-null
		// right always passes the NumVal test, and a null right fails both.
		object other = right;
		Mcd.MatVal result = new Mcd.MatVal(rows, cols);
		// With the column loop outside, a 3×2 left is visited (0,0), (1,0), (2,0), (0,1), (1,1),
		// (2,1). The first failing cell in that order ends the method.
		for (int col = 0; col < cols; col = col + 1) {
			for (int row = 0; row < rows; row = row + 1) {
				object element = left[row, col];
				object value;
				Mcd.NumVal elementNum = element as Mcd.NumVal;
				if (elementNum != null) {
					Mcd.NumVal otherNum = other as Mcd.NumVal;
					if (otherNum != null) {
						value = Module1.EZJnScalarScalarCopy(elementNum, otherNum);
					} else {
						Mcd.MatVal otherMat = other as Mcd.MatVal;
						// In this branch the cell is a number and right is neither kind. A single
						// raise passing 1u precedes the return.
						if (otherMat == null) {
							Mpl.Run.AppException.Raise("must be a scalar or a vector", 1u);
							return result;
						}
						// The grid argument goes first and the cell's number second.
						value = Module1.EZJnScalarVector(otherMat, elementNum);
					}
				} else {
					Mcd.MatVal elementMat = element as Mcd.MatVal;
					// A left cell that is neither a number nor a grid is reported with 2u before
					// right is examined.
					if (elementMat == null) {
						Mpl.Run.AppException.Raise("must be a scalar or a vector", 2u);
						return result;
					}
					Mcd.NumVal otherNum = other as Mcd.NumVal;
					if (otherNum != null) {
						// The inner grid is handed whole to EZJnVectorScalarCopy, so the walk over
						// that inner grid happens inside the helper, not in this loop.
						value = Module1.EZJnVectorScalarCopy(elementMat, otherNum);
					} else {
						Mcd.MatVal otherMat = other as Mcd.MatVal;
						if (otherMat == null) {
							Mpl.Run.AppException.Raise("must be a scalar or a vector", 1u);
							return result;
						}
						value = Module1.EZJnVectorVectorCopy(elementMat, otherMat);
					}
				}
				// The store happens only after a helper has returned. A failing cell leaves its
				// own position and every later one empty in the returned grid.
				result[row, col] = value;
			}
		}
		return result;
	}

	/// <summary>
	/// Two-grid form of the EZJn walk. right is read at each (row, col) of left, so it must cover
	/// left's shape, and the result takes left's shape. Two numbers go to EZJnScalarScalarSwapped
	/// and two grids to EZJnVectorVectorSwappedCopy; the mixed cases pass the grid first.
	/// </summary>
	internal static Mcd.MatVal EZJnVectorVectorSwappedCellsCopy(Mcd.MatVal left, Mcd.MatVal right) {
		int rows = left.Data.m_rows;
		int cols = left.Data.m_cols;
		Mcd.MatVal result = new Mcd.MatVal(rows, cols);
		for (int col = 0; col < cols; col = col + 1) {
			for (int row = 0; row < rows; row = row + 1) {
				// right's cell is read before left's, and both reads happen before any kind test.
				object other = right[row, col];
				object element = left[row, col];
				object value;
				Mcd.NumVal elementNum = element as Mcd.NumVal;
				if (elementNum != null) {
					Mcd.NumVal otherNum = other as Mcd.NumVal;
					if (otherNum != null) {
						value = Module1.EZJnScalarScalarSwapped(elementNum, otherNum);
					} else {
						Mcd.MatVal otherMat = other as Mcd.MatVal;
						if (otherMat == null) {
							Mpl.Run.AppException.Raise("must be a scalar or a vector", 1u);
							return result;
						}
						// Example: a left cell 4 against a right grid G calls
						// EZJnVectorScalarCopy(G, 4). The scalar form calls the same helper with
						// left's grid and right's number.
						value = Module1.EZJnVectorScalarCopy(otherMat, elementNum);
					}
				} else {
					Mcd.MatVal elementMat = element as Mcd.MatVal;
					if (elementMat == null) {
						Mpl.Run.AppException.Raise("must be a scalar or a vector", 2u);
						return result;
					}
					Mcd.NumVal otherNum = other as Mcd.NumVal;
					if (otherNum != null) {
						// A left grid G against a right number 4 calls EZJnScalarVector(G, 4), so
						// which helper runs depends on the side that holds the grid.
						value = Module1.EZJnScalarVector(elementMat, otherNum);
					} else {
						Mcd.MatVal otherMat = other as Mcd.MatVal;
						if (otherMat == null) {
							Mpl.Run.AppException.Raise("must be a scalar or a vector", 1u);
							return result;
						}
						value = Module1.EZJnVectorVectorSwappedCopy(elementMat, otherMat);
					}
				}
				result[row, col] = value;
			}
		}
		return result;
	}

	/// <summary>
	/// Scalar walk for ZJn. Its helpers ZJnVectorScalarCopy and ZJnScalarVector are also called by
	/// ZJnVectorVectorSwappedCellsCopy, so changing either helper changes both walks.
	/// </summary>
	internal static Mcd.MatVal ZJnVectorScalarCellsCopy(Mcd.MatVal left, Mcd.NumVal right) {
		int rows = left.Data.m_rows;
		int cols = left.Data.m_cols;
		object other = right;
		Mcd.MatVal result = new Mcd.MatVal(rows, cols);
		for (int col = 0; col < cols; col = col + 1) {
			for (int row = 0; row < rows; row = row + 1) {
				object element = left[row, col];
				object value;
				Mcd.NumVal elementNum = element as Mcd.NumVal;
				if (elementNum != null) {
					Mcd.NumVal otherNum = other as Mcd.NumVal;
					if (otherNum != null) {
						value = Module1.ZJnScalarScalarCopy(elementNum, otherNum);
					} else {
						Mcd.MatVal otherMat = other as Mcd.MatVal;
						if (otherMat == null) {
							// A null right reaches this raise at the first number cell of left.
							Mpl.Run.AppException.Raise("must be a scalar or a vector", 1u);
							return result;
						}
						value = Module1.ZJnScalarVector(otherMat, elementNum);
					}
				} else {
					Mcd.MatVal elementMat = element as Mcd.MatVal;
					if (elementMat == null) {
						Mpl.Run.AppException.Raise("must be a scalar or a vector", 2u);
						return result;
					}
					Mcd.NumVal otherNum = other as Mcd.NumVal;
					if (otherNum != null) {
						value = Module1.ZJnVectorScalarCopy(elementMat, otherNum);
					} else {
						Mcd.MatVal otherMat = other as Mcd.MatVal;
						if (otherMat == null) {
							Mpl.Run.AppException.Raise("must be a scalar or a vector", 1u);
							return result;
						}
						value = Module1.ZJnVectorVectorCopy(elementMat, otherMat);
					}
				}
				// Each stored value is the helper's return value; a cell of left is never copied
				// into result directly.
				result[row, col] = value;
			}
		}
		return result;
	}

	/// <summary>
	/// Two-grid walk for ZJn. An empty left, with zero rows or zero columns, runs neither loop and
	/// returns an empty grid without reading right at all.
	/// </summary>
	internal static Mcd.MatVal ZJnVectorVectorSwappedCellsCopy(Mcd.MatVal left, Mcd.MatVal right) {
		int rows = left.Data.m_rows;
		int cols = left.Data.m_cols;
		Mcd.MatVal result = new Mcd.MatVal(rows, cols);
		for (int col = 0; col < cols; col = col + 1) {
			for (int row = 0; row < rows; row = row + 1) {
				object other = right[row, col];
				object element = left[row, col];
				object value;
				Mcd.NumVal elementNum = element as Mcd.NumVal;
				if (elementNum != null) {
					Mcd.NumVal otherNum = other as Mcd.NumVal;
					if (otherNum != null) {
						value = Module1.ZJnScalarScalarSwapped(elementNum, otherNum);
					} else {
						Mcd.MatVal otherMat = other as Mcd.MatVal;
						if (otherMat == null) {
							Mpl.Run.AppException.Raise("must be a scalar or a vector", 1u);
							return result;
						}
						value = Module1.ZJnVectorScalarCopy(otherMat, elementNum);
					}
				} else {
					Mcd.MatVal elementMat = element as Mcd.MatVal;
					if (elementMat == null) {
						// This raise passes 2u. The other error branches here pass 1u.
						Mpl.Run.AppException.Raise("must be a scalar or a vector", 2u);
						return result;
					}
					Mcd.NumVal otherNum = other as Mcd.NumVal;
					if (otherNum != null) {
						value = Module1.ZJnScalarVector(elementMat, otherNum);
					} else {
						Mcd.MatVal otherMat = other as Mcd.MatVal;
						if (otherMat == null) {
							Mpl.Run.AppException.Raise("must be a scalar or a vector", 1u);
							return result;
						}
						value = Module1.ZJnVectorVectorSwappedCopy(elementMat, otherMat);
					}
				}
				result[row, col] = value;
			}
		}
		return result;
	}

	/// <summary>
	/// Scalar walk for EZYn. Number cells meet right through EZYnScalarScalarCopy, and grid cells
	/// through EZYnVectorScalarCopy.
	/// </summary>
	internal static Mcd.MatVal EZYnVectorScalarCellsCopy(Mcd.MatVal left, Mcd.NumVal right) {
		int rows = left.Data.m_rows;
		int cols = left.Data.m_cols;
		object other = right;
		Mcd.MatVal result = new Mcd.MatVal(rows, cols);
		for (int col = 0; col < cols; col = col + 1) {
			for (int row = 0; row < rows; row = row + 1) {
				object element = left[row, col];
				object value;
				Mcd.NumVal elementNum = element as Mcd.NumVal;
				if (elementNum != null) {
					Mcd.NumVal otherNum = other as Mcd.NumVal;
					if (otherNum != null) {
						value = Module1.EZYnScalarScalarCopy(elementNum, otherNum);
					} else {
						Mcd.MatVal otherMat = other as Mcd.MatVal;
						if (otherMat == null) {
							Mpl.Run.AppException.Raise("must be a scalar or a vector", 1u);
							return result;
						}
						value = Module1.EZYnScalarVector(otherMat, elementNum);
					}
				} else {
					Mcd.MatVal elementMat = element as Mcd.MatVal;
					if (elementMat == null) {
						Mpl.Run.AppException.Raise("must be a scalar or a vector", 2u);
						return result;
					}
					Mcd.NumVal otherNum = other as Mcd.NumVal;
					if (otherNum != null) {
						// EZYnVectorVectorSwappedCellsCopy also calls EZYnVectorScalarCopy, but
						// with right's grid and left's number.
						value = Module1.EZYnVectorScalarCopy(elementMat, otherNum);
					} else {
						Mcd.MatVal otherMat = other as Mcd.MatVal;
						if (otherMat == null) {
							Mpl.Run.AppException.Raise("must be a scalar or a vector", 1u);
							return result;
						}
						value = Module1.EZYnVectorVectorCopy(elementMat, otherMat);
					}
				}
				result[row, col] = value;
			}
		}
		return result;
	}

	/// <summary>
	/// Two-grid walk for EZYn. Each result depends only on the two cells at the same position, so
	/// the visiting order affects only where a failure stops the fill.
	/// </summary>
	internal static Mcd.MatVal EZYnVectorVectorSwappedCellsCopy(Mcd.MatVal left, Mcd.MatVal right) {
		int rows = left.Data.m_rows;
		int cols = left.Data.m_cols;
		Mcd.MatVal result = new Mcd.MatVal(rows, cols);
		for (int col = 0; col < cols; col = col + 1) {
			for (int row = 0; row < rows; row = row + 1) {
				object other = right[row, col];
				object element = left[row, col];
				object value;
				Mcd.NumVal elementNum = element as Mcd.NumVal;
				if (elementNum != null) {
					Mcd.NumVal otherNum = other as Mcd.NumVal;
					if (otherNum != null) {
						value = Module1.EZYnScalarScalarSwapped(elementNum, otherNum);
					} else {
						Mcd.MatVal otherMat = other as Mcd.MatVal;
						if (otherMat == null) {
							Mpl.Run.AppException.Raise("must be a scalar or a vector", 1u);
							return result;
						}
						value = Module1.EZYnVectorScalarCopy(otherMat, elementNum);
					}
				} else {
					Mcd.MatVal elementMat = element as Mcd.MatVal;
					if (elementMat == null) {
						Mpl.Run.AppException.Raise("must be a scalar or a vector", 2u);
						return result;
					}
					Mcd.NumVal otherNum = other as Mcd.NumVal;
					if (otherNum != null) {
						value = Module1.EZYnScalarVector(elementMat, otherNum);
					} else {
						Mcd.MatVal otherMat = other as Mcd.MatVal;
						if (otherMat == null) {
							Mpl.Run.AppException.Raise("must be a scalar or a vector", 1u);
							return result;
						}
						// Both cells are grids here, and the pair is passed on in left-then-right
						// order.
						value = Module1.EZYnVectorVectorSwappedCopy(elementMat, otherMat);
					}
				}
				result[row, col] = value;
			}
		}
		return result;
	}

	/// <summary>
	/// Scalar walk for ZYn. The number right is cast once per cell, so for a 2×2 left the helper
	/// sees the same right up to four times.
	/// </summary>
	internal static Mcd.MatVal ZYnVectorScalarCellsCopy(Mcd.MatVal left, Mcd.NumVal right) {
		int rows = left.Data.m_rows;
		int cols = left.Data.m_cols;
		object other = right;
		Mcd.MatVal result = new Mcd.MatVal(rows, cols);
		for (int col = 0; col < cols; col = col + 1) {
			for (int row = 0; row < rows; row = row + 1) {
				object element = left[row, col];
				object value;
				Mcd.NumVal elementNum = element as Mcd.NumVal;
				if (elementNum != null) {
					Mcd.NumVal otherNum = other as Mcd.NumVal;
					if (otherNum != null) {
						value = Module1.ZYnScalarScalarCopy(elementNum, otherNum);
					} else {
						Mcd.MatVal otherMat = other as Mcd.MatVal;
						if (otherMat == null) {
							Mpl.Run.AppException.Raise("must be a scalar or a vector", 1u);
							return result;
						}
						value = Module1.ZYnScalarVector(otherMat, elementNum);
					}
				} else {
					Mcd.MatVal elementMat = element as Mcd.MatVal;
					if (elementMat == null) {
						Mpl.Run.AppException.Raise("must be a scalar or a vector", 2u);
						return result;
					}
					Mcd.NumVal otherNum = other as Mcd.NumVal;
					if (otherNum != null) {
						value = Module1.ZYnVectorScalarCopy(elementMat, otherNum);
					} else {
						Mcd.MatVal otherMat = other as Mcd.MatVal;
						if (otherMat == null) {
							Mpl.Run.AppException.Raise("must be a scalar or a vector", 1u);
							return result;
						}
						value = Module1.ZYnVectorVectorCopy(elementMat, otherMat);
					}
				}
				result[row, col] = value;
			}
		}
		return result;
	}

	/// <summary>
	/// Two-grid walk for ZYn, the partner of ZYnVectorScalarCellsCopy. Number pairs go to
	/// ZYnScalarScalarSwapped rather than the scalar form's ZYnScalarScalarCopy.
	/// </summary>
	internal static Mcd.MatVal ZYnVectorVectorSwappedCellsCopy(Mcd.MatVal left, Mcd.MatVal right) {
		int rows = left.Data.m_rows;
		int cols = left.Data.m_cols;
		Mcd.MatVal result = new Mcd.MatVal(rows, cols);
		for (int col = 0; col < cols; col = col + 1) {
			for (int row = 0; row < rows; row = row + 1) {
				object other = right[row, col];
				object element = left[row, col];
				object value;
				Mcd.NumVal elementNum = element as Mcd.NumVal;
				if (elementNum != null) {
					Mcd.NumVal otherNum = other as Mcd.NumVal;
					if (otherNum != null) {
						value = Module1.ZYnScalarScalarSwapped(elementNum, otherNum);
					} else {
						Mcd.MatVal otherMat = other as Mcd.MatVal;
						if (otherMat == null) {
							Mpl.Run.AppException.Raise("must be a scalar or a vector", 1u);
							return result;
						}
						value = Module1.ZYnVectorScalarCopy(otherMat, elementNum);
					}
				} else {
					Mcd.MatVal elementMat = element as Mcd.MatVal;
					if (elementMat == null) {
						Mpl.Run.AppException.Raise("must be a scalar or a vector", 2u);
						// No cell of right is tested before this return, even though it was
						// already read.
						return result;
					}
					Mcd.NumVal otherNum = other as Mcd.NumVal;
					if (otherNum != null) {
						value = Module1.ZYnScalarVector(elementMat, otherNum);
					} else {
						Mcd.MatVal otherMat = other as Mcd.MatVal;
						if (otherMat == null) {
							Mpl.Run.AppException.Raise("must be a scalar or a vector", 1u);
							return result;
						}
						value = Module1.ZYnVectorVectorSwappedCopy(elementMat, otherMat);
					}
				}
				result[row, col] = value;
			}
		}
		return result;
	}

	/// <summary>
	/// Scalar walk for Zjs. Each failure path raises once and returns result with the earlier cells
	/// filled.
	/// </summary>
	internal static Mcd.MatVal ZjsVectorScalarCellsCopy(Mcd.MatVal left, Mcd.NumVal right) {
		int rows = left.Data.m_rows;
		int cols = left.Data.m_cols;
		object other = right;
		Mcd.MatVal result = new Mcd.MatVal(rows, cols);
		for (int col = 0; col < cols; col = col + 1) {
			for (int row = 0; row < rows; row = row + 1) {
				object element = left[row, col];
				object value;
				Mcd.NumVal elementNum = element as Mcd.NumVal;
				if (elementNum != null) {
					Mcd.NumVal otherNum = other as Mcd.NumVal;
					if (otherNum != null) {
						value = Module1.ZjsScalarScalarCopy(elementNum, otherNum);
					} else {
						Mcd.MatVal otherMat = other as Mcd.MatVal;
						if (otherMat == null) {
							Mpl.Run.AppException.Raise("must be a scalar or a vector", 1u);
							return result;
						}
						// Within the scalar form, otherMat can only be non-null if right is a
						// MatVal, and a declared NumVal parameter never is.
						value = Module1.ZjsScalarVector(otherMat, elementNum);
					}
				} else {
					Mcd.MatVal elementMat = element as Mcd.MatVal;
					if (elementMat == null) {
						Mpl.Run.AppException.Raise("must be a scalar or a vector", 2u);
						return result;
					}
					Mcd.NumVal otherNum = other as Mcd.NumVal;
					if (otherNum != null) {
						value = Module1.ZjsVectorScalarCopy(elementMat, otherNum);
					} else {
						Mcd.MatVal otherMat = other as Mcd.MatVal;
						if (otherMat == null) {
							Mpl.Run.AppException.Raise("must be a scalar or a vector", 1u);
							return result;
						}
						value = Module1.ZjsVectorVectorCopy(elementMat, otherMat);
					}
				}
				result[row, col] = value;
			}
		}
		return result;
	}

	/// <summary>
	/// Two-grid walk for Zjs. Mixed cells go to ZjsVectorScalarCopy when left holds the number and
	/// to ZjsScalarVector when right does.
	/// </summary>
	internal static Mcd.MatVal ZjsVectorVectorSwappedCellsCopy(Mcd.MatVal left, Mcd.MatVal right) {
		int rows = left.Data.m_rows;
		int cols = left.Data.m_cols;
		Mcd.MatVal result = new Mcd.MatVal(rows, cols);
		for (int col = 0; col < cols; col = col + 1) {
			for (int row = 0; row < rows; row = row + 1) {
				object other = right[row, col];
				object element = left[row, col];
				object value;
				Mcd.NumVal elementNum = element as Mcd.NumVal;
				if (elementNum != null) {
					Mcd.NumVal otherNum = other as Mcd.NumVal;
					if (otherNum != null) {
						value = Module1.ZjsScalarScalarSwapped(elementNum, otherNum);
					} else {
						Mcd.MatVal otherMat = other as Mcd.MatVal;
						if (otherMat == null) {
							Mpl.Run.AppException.Raise("must be a scalar or a vector", 1u);
							return result;
						}
						value = Module1.ZjsVectorScalarCopy(otherMat, elementNum);
					}
				} else {
					Mcd.MatVal elementMat = element as Mcd.MatVal;
					if (elementMat == null) {
						Mpl.Run.AppException.Raise("must be a scalar or a vector", 2u);
						return result;
					}
					Mcd.NumVal otherNum = other as Mcd.NumVal;
					if (otherNum != null) {
						value = Module1.ZjsScalarVector(elementMat, otherNum);
					} else {
						Mcd.MatVal otherMat = other as Mcd.MatVal;
						if (otherMat == null) {
							Mpl.Run.AppException.Raise("must be a scalar or a vector", 1u);
							return result;
						}
						// Example: two inner grids P and Q at the same position give
						// ZjsVectorVectorSwappedCopy(P, Q), stored at that position.
						value = Module1.ZjsVectorVectorSwappedCopy(elementMat, otherMat);
					}
				}
				result[row, col] = value;
			}
		}
		return result;
	}

	/// <summary>
	/// Scalar partner of ZysVectorVectorSwappedCellsCopy, which ZysVectorVectorSwappedDispatchCopy
	/// calls; the two share ZysVectorScalarCopy and ZysScalarVector. With zero rows or zero
	/// columns, both loops are skipped and an empty grid of left's shape comes back.
	/// </summary>
	internal static Mcd.MatVal ZysVectorScalarCellsCopy(Mcd.MatVal left, Mcd.NumVal right) {
		int rows = left.Data.m_rows;
		int cols = left.Data.m_cols;
		object other = right;
		Mcd.MatVal result = new Mcd.MatVal(rows, cols);
		for (int col = 0; col < cols; col = col + 1) {
			for (int row = 0; row < rows; row = row + 1) {
				object element = left[row, col];
				object value;
				Mcd.NumVal elementNum = element as Mcd.NumVal;
				if (elementNum != null) {
					Mcd.NumVal otherNum = other as Mcd.NumVal;
					if (otherNum != null) {
						value = Module1.ZysScalarScalarCopy(elementNum, otherNum);
					} else {
						Mcd.MatVal otherMat = other as Mcd.MatVal;
						if (otherMat == null) {
							Mpl.Run.AppException.Raise("must be a scalar or a vector", 1u);
							return result;
						}
						value = Module1.ZysScalarVector(otherMat, elementNum);
					}
				} else {
					Mcd.MatVal elementMat = element as Mcd.MatVal;
					if (elementMat == null) {
						Mpl.Run.AppException.Raise("must be a scalar or a vector", 2u);
						return result;
					}
					Mcd.NumVal otherNum = other as Mcd.NumVal;
					if (otherNum != null) {
						value = Module1.ZysVectorScalarCopy(elementMat, otherNum);
					} else {
						Mcd.MatVal otherMat = other as Mcd.MatVal;
						if (otherMat == null) {
							Mpl.Run.AppException.Raise("must be a scalar or a vector", 1u);
							return result;
						}
						value = Module1.ZysVectorVectorCopy(elementMat, otherMat);
					}
				}
				// Writing at the same (row, col) that was read keeps each result in its source
				// position.
				result[row, col] = value;
			}
		}
		return result;
	}
}

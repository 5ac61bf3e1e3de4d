internal partial class Module1 {
	internal static Mcd.MatVal ZysVectorVectorSwappedDispatchCopy(Mcd.MatVal left, Mcd.MatVal right) {
		Mcd.MatVal result;
		if (!left.HasPtrs && !right.HasPtrs) {
			if (left.m_iarr != null && right.m_iarr != null) {
				result = Module1.zk(left, right);
			} else if (left.m_iarr != null) {
				result = Module1.zj(left, right);
			} else if (right.m_iarr != null) {
				result = Module1.zi(left, right);
			} else {
				result = Module1.abu(left, right);
			}
		} else {
			result = Module1.ZysVectorVectorSwappedCellsCopy(left, right);
		}
		return result;
	}

	internal static Mcd.MatVal EZInVectorScalarDispatchCopy(Mcd.MatVal left, Mcd.NumVal right) {
		Mcd.MatVal result;
		if (left.HasPtrs) {
			result = Module1.EZInVectorScalarCellsCopy(left, right);
		} else if (left.m_iarr != null) {
			result = Module1.zn(left, ref right.Data);
		} else if (right.Data.ip != 0) {
			result = Module1.zm(left, ref right.Data);
		} else {
			result = Module1.EZInVectorScalarRealReal(left, ref right.Data);
		}
		return result;
	}

	internal static Mcd.MatVal EZInVectorVectorSwappedDispatchCopy(Mcd.MatVal left, Mcd.MatVal right) {
		Mcd.MatVal result;
		if (!left.HasPtrs && !right.HasPtrs) {
			if (left.m_iarr != null && right.m_iarr != null) {
				result = Module1.zr(left, right);
			} else if (left.m_iarr != null) {
				result = Module1.zq(left, right);
			} else if (right.m_iarr != null) {
				result = Module1.zp(left, right);
			} else {
				result = Module1.abv(left, right);
			}
		} else {
			result = Module1.EZInVectorVectorSwappedCellsCopy(left, right);
		}
		return result;
	}

	internal static Mcd.MatVal ZInVectorScalarDispatchCopy(Mcd.MatVal left, Mcd.NumVal right) {
		Mcd.MatVal result;
		if (left.HasPtrs) {
			result = Module1.ZInVectorScalarCellsCopy(left, right);
		} else if (left.m_iarr != null) {
			result = Module1.zu(left, ref right.Data);
		} else if (right.Data.ip != 0) {
			result = Module1.zt(left, ref right.Data);
		} else {
			result = Module1.ZInVectorScalarRealReal(left, ref right.Data);
		}
		return result;
	}

	internal static Mcd.MatVal ZInVectorVectorSwappedDispatchCopy(Mcd.MatVal left, Mcd.MatVal right) {
		Mcd.MatVal result;
		if (!left.HasPtrs && !right.HasPtrs) {
			if (left.m_iarr != null && right.m_iarr != null) {
				result = Module1.zy(left, right);
			} else if (left.m_iarr != null) {
				result = Module1.zx(left, right);
			} else if (right.m_iarr != null) {
				result = Module1.zw(left, right);
			} else {
				result = Module1.abw(left, right);
			}
		} else {
			result = Module1.ZInVectorVectorSwappedCellsCopy(left, right);
		}
		return result;
	}

	internal static Mcd.MatVal EZKnVectorScalarDispatchCopy(Mcd.MatVal left, Mcd.NumVal right) {
		Mcd.MatVal result;
		if (left.HasPtrs) {
			result = Module1.EZKnVectorScalarCellsCopy(left, right);
		} else if (left.m_iarr != null) {
			result = Module1.aab(left, ref right.Data);
		} else if (right.Data.ip != 0) {
			result = Module1.aaa(left, ref right.Data);
		} else {
			result = Module1.EZKnVectorScalarRealReal(left, ref right.Data);
		}
		return result;
	}

	internal static Mcd.MatVal EZKnVectorVectorSwappedDispatchCopy(Mcd.MatVal left, Mcd.MatVal right) {
		Mcd.MatVal result;
		if (!left.HasPtrs && !right.HasPtrs) {
			if (left.m_iarr != null && right.m_iarr != null) {
				result = Module1.aaf(left, right);
			} else if (left.m_iarr != null) {
				result = Module1.aae(left, right);
			} else if (right.m_iarr != null) {
				result = Module1.aad(left, right);
			} else {
				result = Module1.abx(left, right);
			}
		} else {
			result = Module1.EZKnVectorVectorSwappedCellsCopy(left, right);
		}
		return result;
	}

	internal static Mcd.MatVal ZKnVectorScalarDispatchCopy(Mcd.MatVal left, Mcd.NumVal right) {
		Mcd.MatVal result;
		if (left.HasPtrs) {
			result = Module1.ZKnVectorScalarCellsCopy(left, right);
		} else if (left.m_iarr != null) {
			result = Module1.aai(left, ref right.Data);
		} else if (right.Data.ip != 0) {
			result = Module1.aah(left, ref right.Data);
		} else {
			result = Module1.ZKnVectorScalarRealReal(left, ref right.Data);
		}
		return result;
	}

	internal static Mcd.MatVal ZKnVectorVectorSwappedDispatchCopy(Mcd.MatVal left, Mcd.MatVal right) {
		Mcd.MatVal result;
		if (!left.HasPtrs && !right.HasPtrs) {
			if (left.m_iarr != null && right.m_iarr != null) {
				result = Module1.aam(left, right);
			} else if (left.m_iarr != null) {
				result = Module1.aal(left, right);
			} else if (right.m_iarr != null) {
				result = Module1.aak(left, right);
			} else {
				result = Module1.aby(left, right);
			}
		} else {
			result = Module1.ZKnVectorVectorSwappedCellsCopy(left, right);
		}
		return result;
	}

	internal static Mcd.MatVal EZH1VectorScalarDispatchCopy(Mcd.MatVal left, Mcd.NumVal right) {
		Mcd.MatVal result;
		if (left.HasPtrs) {
			result = Module1.EZH1VectorScalarCellsCopy(left, right);
		} else if (left.m_iarr != null) {
			result = Module1.aap(left, ref right.Data);
		} else if (right.Data.ip != 0) {
			result = Module1.aao(left, ref right.Data);
		} else {
			result = Module1.EZH1VectorScalarRealReal(left, ref right.Data);
		}
		return result;
	}

	internal static Mcd.MatVal EZH1VectorVectorSwappedDispatchCopy(Mcd.MatVal left, Mcd.MatVal right) {
		Mcd.MatVal result;
		if (!left.HasPtrs && !right.HasPtrs) {
			if (left.m_iarr != null && right.m_iarr != null) {
				result = Module1.aat(left, right);
			} else if (left.m_iarr != null) {
				result = Module1.aas(left, right);
			} else if (right.m_iarr != null) {
				result = Module1.aar(left, right);
			} else {
				result = Module1.abz(left, right);
			}
		} else {
			result = Module1.EZH1VectorVectorSwappedCellsCopy(left, right);
		}
		return result;
	}

	internal static Mcd.MatVal ZH1VectorScalarDispatchCopy(Mcd.MatVal left, Mcd.NumVal right) {
		Mcd.MatVal result;
		if (left.HasPtrs) {
			result = Module1.ZH1VectorScalarCellsCopy(left, right);
		} else if (left.m_iarr != null) {
			result = Module1.aaw(left, ref right.Data);
		} else if (right.Data.ip != 0) {
			result = Module1.aav(left, ref right.Data);
		} else {
			result = Module1.ZH1VectorScalarRealReal(left, ref right.Data);
		}
		return result;
	}

	internal static Mcd.MatVal ZH1VectorVectorSwappedDispatchCopy(Mcd.MatVal left, Mcd.MatVal right) {
		Mcd.MatVal result;
		if (!left.HasPtrs && !right.HasPtrs) {
			if (left.m_iarr != null && right.m_iarr != null) {
				result = Module1.aba(left, right);
			} else if (left.m_iarr != null) {
				result = Module1.aaz(left, right);
			} else if (right.m_iarr != null) {
				result = Module1.aay(left, right);
			} else {
				result = Module1.aca(left, right);
			}
		} else {
			result = Module1.ZH1VectorVectorSwappedCellsCopy(left, right);
		}
		return result;
	}

	internal static Mcd.MatVal EZH2VectorScalarDispatchCopy(Mcd.MatVal left, Mcd.NumVal right) {
		Mcd.MatVal result;
		if (left.HasPtrs) {
			result = Module1.EZH2VectorScalarCellsCopy(left, right);
		} else if (left.m_iarr != null) {
			result = Module1.abd(left, ref right.Data);
		} else if (right.Data.ip != 0) {
			result = Module1.abc(left, ref right.Data);
		} else {
			result = Module1.EZH2VectorScalarRealReal(left, ref right.Data);
		}
		return result;
	}

	internal static Mcd.MatVal EZH2VectorVectorSwappedDispatchCopy(Mcd.MatVal left, Mcd.MatVal right) {
		Mcd.MatVal result;
		if (!left.HasPtrs && !right.HasPtrs) {
			if (left.m_iarr != null && right.m_iarr != null) {
				result = Module1.abh(left, right);
			} else if (left.m_iarr != null) {
				result = Module1.abg(left, right);
			} else if (right.m_iarr != null) {
				result = Module1.abf(left, right);
			} else {
				result = Module1.acb(left, right);
			}
		} else {
			result = Module1.EZH2VectorVectorSwappedCellsCopy(left, right);
		}
		return result;
	}

	internal static Mcd.MatVal ZH2VectorScalarDispatchCopy(Mcd.MatVal left, Mcd.NumVal right) {
		Mcd.MatVal result;
		if (left.HasPtrs) {
			result = Module1.ZH2VectorScalarCellsCopy(left, right);
		} else if (left.m_iarr != null) {
			result = Module1.abk(left, ref right.Data);
		} else if (right.Data.ip != 0) {
			result = Module1.abj(left, ref right.Data);
		} else {
			result = Module1.ZH2VectorScalarRealReal(left, ref right.Data);
		}
		return result;
	}

	internal static Mcd.MatVal ZH2VectorVectorSwappedDispatchCopy(Mcd.MatVal left, Mcd.MatVal right) {
		Mcd.MatVal result;
		if (!left.HasPtrs && !right.HasPtrs) {
			if (left.m_iarr != null && right.m_iarr != null) {
				result = Module1.abo(left, right);
			} else if (left.m_iarr != null) {
				result = Module1.abn(left, right);
			} else if (right.m_iarr != null) {
				result = Module1.abm(left, right);
			} else {
				result = Module1.acc(left, right);
			}
		} else {
			result = Module1.ZH2VectorVectorSwappedCellsCopy(left, right);
		}
		return result;
	}

	internal static Mcd.MatVal EZJnVectorScalarCellsCopy(Mcd.MatVal left, Mcd.NumVal right) {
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
						value = Module1.EZJnScalarScalarCopy(elementNum, otherNum);
					} else {
						Mcd.MatVal otherMat = other as Mcd.MatVal;
						if (otherMat == null) {
							Mpl.Run.AppException.Raise("must be a scalar or a vector", 1u);
							return result;
						}
						value = Module1.EZJnScalarVector(otherMat, elementNum);
					}
				} else {
					Mcd.MatVal elementMat = element as Mcd.MatVal;
					if (elementMat == null) {
						Mpl.Run.AppException.Raise("must be a scalar or a vector", 2u);
						return result;
					}
					Mcd.NumVal otherNum = other as Mcd.NumVal;
					if (otherNum != null) {
						value = Module1.EZJnVectorScalarCopy(elementMat, otherNum);
					} else {
						Mcd.MatVal otherMat = other as Mcd.MatVal;
						if (otherMat == null) {
							Mpl.Run.AppException.Raise("must be a scalar or a vector", 1u);
							return result;
						}
						value = Module1.ace(elementMat, otherMat);
					}
				}
				result[row, col] = value;
			}
		}
		return result;
	}

	internal static Mcd.MatVal EZJnVectorVectorSwappedCellsCopy(Mcd.MatVal left, Mcd.MatVal right) {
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
						value = Module1.EZJnScalarScalarSwapped(elementNum, otherNum);
					} else {
						Mcd.MatVal otherMat = other as Mcd.MatVal;
						if (otherMat == null) {
							Mpl.Run.AppException.Raise("must be a scalar or a vector", 1u);
							return result;
						}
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
						value = Module1.acg(elementMat, otherMat);
					}
				}
				result[row, col] = value;
			}
		}
		return result;
	}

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
						value = Module1.EZYnVectorScalarCopy(elementMat, otherNum);
					} else {
						Mcd.MatVal otherMat = other as Mcd.MatVal;
						if (otherMat == null) {
							Mpl.Run.AppException.Raise("must be a scalar or a vector", 1u);
							return result;
						}
						value = Module1.aci(elementMat, otherMat);
					}
				}
				result[row, col] = value;
			}
		}
		return result;
	}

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
						value = Module1.EZYnVectorVectorSwappedCopy(elementMat, otherMat);
					}
				}
				result[row, col] = value;
			}
		}
		return result;
	}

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
						value = Module1.ack(elementMat, otherMat);
					}
				}
				result[row, col] = value;
			}
		}
		return result;
	}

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
						value = Module1.acm(elementMat, otherMat);
					}
				}
				result[row, col] = value;
			}
		}
		return result;
	}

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
						value = Module1.ZjsVectorVectorSwappedCopy(elementMat, otherMat);
					}
				}
				result[row, col] = value;
			}
		}
		return result;
	}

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
						value = Module1.aco(elementMat, otherMat);
					}
				}
				result[row, col] = value;
			}
		}
		return result;
	}
}
